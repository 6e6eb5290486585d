/*
 * Test form that, when constructed, opens three connections to a SQL Server instance: one through
 * SqlClient, one through an ODBC driver string and one through an ODBC data source name. On each
 * it runs a USE command to switch database and shows any failure of that command in a message box.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Data.Odbc;

#endregion

namespace PcTool8620
{
	public class FormTestDatabase : XtraForm
	{
		private System.ComponentModel.IContainer components = null;
	
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormTestDatabase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 546);
			this.Name = "FormTestDatabase";
			this.Text = "FormTestDatabase";
			this.ResumeLayout(false);
		}
		
		public FormTestDatabase()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			string connectionString =  
			    @"Data Source=dbserver.example\SQLEXPRESS;Initial Catalog=master;Integrated Security=sspi";
			System.Data.SqlClient.SqlConnection conn = new SqlConnection(connectionString);
			// Open is outside the try block, so a failed connection throws out of the constructor
			// and no form is created. Only errors from the USE command are caught and shown.
			conn.Open();
			System.Data.SqlClient.SqlCommand cmd = new SqlCommand("USE CopyCashV1", conn);
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}

			string connectionString2 =  
			    @"Driver={SQL Server};Server=dbserver.example\SQLEXPRESS;Trusted_Connection=Yes;Database=master;";
			System.Data.Odbc.OdbcConnection conn2 = new OdbcConnection(connectionString2);
			conn2.Open();
			System.Data.Odbc.OdbcCommand cmd2 = new OdbcCommand("USE CopyCashV1", conn2);
			try
			{
				cmd2.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}

			string connectionString3 =  
			    @"Dsn=ODBC_TEST_COPYCASHV1;Database=master";
			System.Data.Odbc.OdbcConnection conn3 = new OdbcConnection(connectionString3);
			conn3.Open();
			System.Data.Odbc.OdbcCommand cmd3 = new OdbcCommand("USE CopyCashV1", conn3);
			try
			{
				cmd3.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}

	
		}
	}
}
