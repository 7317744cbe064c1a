using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BRADANEX_Management_Center.GUI
{
	public class About : System.Windows.Forms.Form
	{
		#region Instances

		// This is a collection of Designer Generated Code
		private System.Windows.Forms.Button butt_OK;
		private System.Windows.Forms.Label lb_Copyright;
		private System.Windows.Forms.Label lb_Name;
        private System.Windows.Forms.LinkLabel lb_Mail;
        private System.Windows.Forms.Label lb_Comment;
        private System.ComponentModel.Container components;

        #endregion
				
		public About()
		{
			//Die Form unterstützt nicht die Standardform.
			InitializeComponent();
		}

		#region PDG

				/// <summary>
        /// Räumt alle verwendeten Ressourcen auf.
        /// </summary>
				protected override void Dispose( bool disposing) {

					// disposing is true only on an explicit Dispose call, so the designer
					// container is released only then and not during finalization.
					if( disposing) {
								if(components != null) {
												components.Dispose();
								}
						}
				
						base.Dispose( disposing );
				}
		
		
				#region Designer Generated Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent() {
						this.butt_OK = new System.Windows.Forms.Button();
						this.lb_Copyright = new System.Windows.Forms.Label();
						this.lb_Name = new System.Windows.Forms.Label();
						this.lb_Mail = new System.Windows.Forms.LinkLabel();
						this.lb_Comment = new System.Windows.Forms.Label();
						this.SuspendLayout();
						// 
						// butt_OK
						// 
						this.butt_OK.Location = new System.Drawing.Point(351, 21);
						this.butt_OK.Name = "butt_OK";
						this.butt_OK.Size = new System.Drawing.Size(93, 28);
						this.butt_OK.TabIndex = 0;
						this.butt_OK.Text = "OK";
						this.butt_OK.Click += new System.EventHandler(this.butt_OK_Click);
						// 
						// lb_Copyright
						// 
						this.lb_Copyright.Location = new System.Drawing.Point(67, 55);
						this.lb_Copyright.Name = "lb_Copyright";
						this.lb_Copyright.Size = new System.Drawing.Size(200, 21);
						this.lb_Copyright.TabIndex = 1;
						this.lb_Copyright.Text = "Copyright ©2007 by Example Vendor";
						// 
						// lb_Name
						// 
						this.lb_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lb_Name.Location = new System.Drawing.Point(67, 21);
						this.lb_Name.Name = "lb_Name";
						this.lb_Name.Size = new System.Drawing.Size(278, 28);
						this.lb_Name.TabIndex = 2;
						this.lb_Name.Text = "Example Vendor SNMP Example - BRADANEX Management Center V.1.0";
						// 
						// lb_Mail
						// 
						this.lb_Mail.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lb_Mail.LinkArea = new System.Windows.Forms.LinkArea(0, 50);
						this.lb_Mail.Location = new System.Drawing.Point(67, 90);
						this.lb_Mail.Name = "lb_Mail";
						this.lb_Mail.Size = new System.Drawing.Size(293, 14);
						this.lb_Mail.TabIndex = 3;
						this.lb_Mail.TabStop = true;
						this.lb_Mail.Text = "applications@vendor.example";
						// 
						// lb_Comment
						// 
						this.lb_Comment.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
						this.lb_Comment.Location = new System.Drawing.Point(67, 76);
						this.lb_Comment.Name = "lb_Comment";
						this.lb_Comment.Size = new System.Drawing.Size(313, 14);
						this.lb_Comment.TabIndex = 4;
						this.lb_Comment.Text = "Please send any comments related to this application to:";
						// 
						// About
						// 
						this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
						this.ClientSize = new System.Drawing.Size(504, 141);
						this.Controls.Add(this.lb_Comment);
						this.Controls.Add(this.lb_Mail);
						this.Controls.Add(this.lb_Name);
						this.Controls.Add(this.lb_Copyright);
						this.Controls.Add(this.butt_OK);
						this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
						this.MaximizeBox = false;
						this.Name = "About";
						this.Text = "About";
						this.ResumeLayout(false);
				}
		
				#endregion
		#endregion
				
		private void butt_OK_Click(object sender, System.EventArgs e)
		{
			// Closing a form shown modelessly also disposes it, so it cannot be shown again.
			Close();
		}

	}
}
