/*
 * An always-on-top reminder window that keeps notes in a Notes list view, loads them from a SOAP
 * file when the form loads and writes them back when it closes. The file sits two folders above
 * ValraNex.clsCommon.vDataPath. The constructor reads position, size, opacity and shrink behaviour
 * from app settings, falling back to fixed defaults when a value is missing or unreadable. The
 * Activated and Deactivate handlers swap opacity and, when shrink is on, collapse and restore the
 * client height through originalHeight.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO;
using System.Configuration;

namespace MemoPad
{
	public class Memo : System.Windows.Forms.Form
	{
		private Notes lvwNotes;

		private System.ComponentModel.Container components = null;
		private Notes notes1;

		/// <summary>
		/// -1 means no height has been saved yet; Deactivate stores the height before collapsing,
		/// and Activated restores it.
		/// </summary>
		private int originalHeight = -1;

        private bool shrink;
		private double activeOpacity;
		private double deactiveOpacity;
		private int memoX;
		private int memoY;
		private int memoW;
		private int memoH;

		public Memo()
		{
			InitializeComponent();

			AppSettingsReader appSetting = new AppSettingsReader();


			try
			{
			shrink = (bool) appSetting.GetValue("Shrink", typeof(bool));
			}
			catch (Exception)
			{
				shrink = true;
			}


			try
			{
				// Opacity settings are whole percentages: a setting of 80 becomes 0.8. A missing
				// key or a bad value falls back to the default.
				activeOpacity = (int) appSetting.GetValue("ActiveOpacity", typeof(int)) /100.0;
            }
			catch (Exception)
			{
				activeOpacity = 1.0;
			}

			try
			{
				deactiveOpacity = (int) appSetting.GetValue("DeactiveOpacity", typeof(int))/100.0;
			}
			catch (Exception)
			{
				deactiveOpacity = 0.5;
			}

			try
			{
				memoX = (int) appSetting.GetValue("MemoX", typeof(int))/1;
			}
			catch (Exception)
			{
				memoX = 650;
			}
			try
			{
				memoY = (int) appSetting.GetValue("MemoY", typeof(int))/1;
			}
			catch (Exception)
			{
				memoY = 40;
			}
			try
			{
				memoW = (int) appSetting.GetValue("MemoW", typeof(int))/1;
			}
			catch (Exception)
			{
				memoW = 300;
			}
			try
			{
				memoH = (int) appSetting.GetValue("MemoH", typeof(int))/1;
			}
			catch (Exception)
			{
				memoH = 300;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Memo));
            this.lvwNotes = new MemoPad.Notes();
            this.notes1 = new MemoPad.Notes();
            this.SuspendLayout();
            // 
            // lvwNotes
            // 
            this.lvwNotes.AllowDrop = true;
            this.lvwNotes.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.lvwNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwNotes.CheckBoxes = true;
            this.lvwNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwNotes.FullRowSelect = true;
            this.lvwNotes.GridLines = true;
            this.lvwNotes.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwNotes.LabelEdit = true;
            this.lvwNotes.Location = new System.Drawing.Point(0, 0);
            this.lvwNotes.MultiSelect = false;
            this.lvwNotes.Name = "lvwNotes";
            this.lvwNotes.Size = new System.Drawing.Size(272, 302);
            this.lvwNotes.TabIndex = 0;
            this.lvwNotes.UseCompatibleStateImageBehavior = false;
            this.lvwNotes.View = System.Windows.Forms.View.Details;
            // 
            // notes1
            // 
            this.notes1.AllowDrop = true;
            this.notes1.FullRowSelect = true;
            this.notes1.Location = new System.Drawing.Point(113, -20);
            this.notes1.Name = "notes1";
            this.notes1.Size = new System.Drawing.Size(55, 20);
            this.notes1.TabIndex = 1;
            this.notes1.UseCompatibleStateImageBehavior = false;
            // 
            // Memo
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(272, 302);
            this.Controls.Add(this.notes1);
            this.Controls.Add(this.lvwNotes);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Memo";
            this.ShowInTaskbar = false;
            this.Text = "Contoso Tools(Reminder Pad)";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.Memo_Activated);
            this.Deactivate += new System.EventHandler(this.Memo_Deactivate);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Memo_Closing);
            this.Load += new System.EventHandler(this.Memo_Load);
            this.ResumeLayout(false);
        }

		private void Memo_Load(object sender, System.EventArgs e)
		{
			try
			{
                // Two parent steps up from the data path: for X\Y\Z the file is
                // X\ReminderPad.soap.
                string path = Directory.GetParent(Directory.GetParent(ValraNex.clsCommon.vDataPath).ToString()).ToString()+ "\\ReminderPad.soap" ;
				if (File.Exists(path))
				{
					using (FileStream fs = new FileStream(path, FileMode.Open))
					{
						ArrayList list = (ArrayList) new SoapFormatter().Deserialize(fs);

						// Each element is cast to string; a non-string element throws, the catch
						// shows the message, and notes added before it remain.
						foreach(string note in list)
						{
							lvwNotes.Items.Add(new ListViewItem(note));
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Called whether or not loading succeeded.
			lvwNotes.AddNewItemPlaceholder();

			// Position and size read in the constructor are applied here, overriding the designer
			// size.
			Location = new Point(memoX,memoY) ;
			Size = new System.Drawing.Size(memoW,memoH) ;
		}

		private void Memo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
                string path = Directory.GetParent(Directory.GetParent(ValraNex.clsCommon.vDataPath).ToString()).ToString() + "\\ReminderPad.soap" ;
				// FileMode.Create truncates an existing file, so checked notes are not written
				// back and are gone on the next load.
				using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
				{
					ArrayList list = new ArrayList(lvwNotes.Items.Count);
					foreach(ListViewItem item in lvwNotes.Items)
					{
						// only save if the item is not checked and it's not the place holder
						if (item.Checked == false && item.Tag == null)
							list.Add(item.Text);
					}
					new SoapFormatter().Serialize(fs, list);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void Memo_Activated(object sender, System.EventArgs e)
		{
			Opacity = activeOpacity;
			if (shrink)
			{
				if (originalHeight == -1)
				{
					// save the original height so we can restore
					originalHeight = ClientSize.Height;
				}
				else
				{                       
					// The first activation only records the height; later ones restore the height
					// saved by Deactivate.
					ClientSize = new System.Drawing.Size(ClientSize.Width, originalHeight);
				}
			}

		}

		private void Memo_Deactivate(object sender, System.EventArgs e)
		{
			Opacity = deactiveOpacity;
			if (shrink)
			{   
				// save the current fomr height before we shrink
				originalHeight = ClientSize.Height;
				// A zero client height leaves only the window frame visible until the window is
				// activated again.
				ClientSize = new System.Drawing.Size(ClientSize.Width, 0);
			}
		}
	}
}
