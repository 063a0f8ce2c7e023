/*
 * Shows log messages in a list box that fills the window, and AddLog appends each message as a new
 * item. When the user closes the window, the close is cancelled and the form is hidden and removed
 * from the taskbar, so its messages survive. Showing it again restores the taskbar entry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
	public class LogViewer : Form
	{
		private IContainer components;
		private ListBox m_listBoxLogs;

		#region Initialization
		public LogViewer()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.m_listBoxLogs = new ListBox();
			this.SuspendLayout();
			// 
			// m_listBoxLogs
			// 
			this.m_listBoxLogs.Dock = DockStyle.Fill;
			this.m_listBoxLogs.FormattingEnabled = true;
			this.m_listBoxLogs.Location = new Point( 0, 0 );
			this.m_listBoxLogs.Name = "m_listBoxLogs";
			this.m_listBoxLogs.Size = new Size( 292, 264 );
			this.m_listBoxLogs.TabIndex = 0;
			// 
			// LogViewer
			// 
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size( 292, 266 );
			this.Controls.Add( this.m_listBoxLogs );
			this.Name = "LogViewer";
			this.Text = "Log Viewer";
			this.VisibleChanged += new EventHandler( this.LogViewer_VisibleChanged );
			this.FormClosing += new FormClosingEventHandler( this.LogViewer_FormClosing );
			this.ResumeLayout( false );
		}

		#region Events
		// if the form's visibility changes, make its visibilty in the taskbar to the correct setting
		private void LogViewer_VisibleChanged( object sender, EventArgs e )
		{
			if ( this.Visible )
			{
				this.ShowInTaskbar = true;
			}
		}

		private void LogViewer_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Shutdown and closes not started by the user still go ahead, so the form really
			// closes when Windows or the application ends it.
			if ( ! System.Environment.HasShutdownStarted && e.CloseReason == CloseReason.UserClosing )
			{
				// cancel the close and just hide the window
				this.ShowInTaskbar = false;
				e.Cancel = true;
				this.Hide();
			}
		}
		#endregion

		#endregion // Initialization

		#region Implementation

		public void AddLog( string logMessage )
		{
			m_listBoxLogs.Items.Add( logMessage );
		}
		#endregion
	}
}
