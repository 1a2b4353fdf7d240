using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Security;
using System.Drawing;
using Microsoft.Win32;
using Aspose.Email;
using Aspose.Email.Outlook;
using Aspose.Email.Outlook.Pst;
using Aspose.Email.Mail;
using Aspose.Email.Formats.Mbox;
using iTextSharp.text;
using iTextSharp.text.pdf;
using NReco.PdfGenerator;
using Support;

namespace Mbox2Pst
{
	public class frmMainControl : System.Windows.Forms.Form
	{
		#region Private members

		private bool bAborted;
		private string strAppPath = string.Empty;
		private string strKeyPath = string.Empty;
		private string Title = string.Empty;
		private string strOutputType = string.Empty;
		private bool isTrailVersion = false;
		private System.Threading.Thread oThread;
		private string strSelectedShortFileName = "";
		private int iNamingRule = 0;
		private int iOutputFormat = 0;
		private string strSelectedFolderPath = "";

		private ArrayList arrFilNames = new ArrayList();
		public string GlobalFolderName = string.Empty;

		private ArrayList arrEmailList = new ArrayList();
		private int iFiles = 1;

		private ArrayList arrChecked = new ArrayList();

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ProgressBar pBar;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TextBox txtOut;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.RadioButton rdBtnSavePSTFile;
		private System.Windows.Forms.TextBox txtInb;
		private System.Windows.Forms.Label lblFilesFound;
		private System.Windows.Forms.Label lblStrProg1;

		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.OpenFileDialog openFileDialog2;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGridView dgInbFiles;

		private System.Windows.Forms.GroupBox gpBtnSave;

		private System.Windows.Forms.PictureBox btnOpen1;
		private System.Windows.Forms.PictureBox btnSaveOutput;
		private System.Windows.Forms.PictureBox picBuy;
		private System.Windows.Forms.PictureBox picAbout;
		private System.Windows.Forms.PictureBox picExit;
		private System.Windows.Forms.PictureBox picHelp;
		private System.Windows.Forms.PictureBox picStart;
		private System.Windows.Forms.Button btnSave1;
		private System.Windows.Forms.Button btrn;
		private System.Windows.Forms.ComboBox cbFormat;
		private System.Windows.Forms.Button btnCancelSaving;
		private System.Windows.Forms.ComboBox cbFileFormat;

		#endregion
		public frmMainControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMainControl_Closing);
		}

		#region Methods

		private void Fill_Grid()
		{
			dgInbFiles.DataSource = EmptyDList();
			dgInbFiles.Columns[0].HeaderText = "Name";
			dgInbFiles.Columns[0].Width = 1000;
		}
		private void WriteSpacedCaption()
		{
			Graphics gs = this.CreateGraphics();
			float xPos = this.Width / 2;
			SizeF szCap = gs.MeasureString(this.Text.Trim(),this.Font);
			double startPos = xPos - (szCap.Width/2);
			szCap = gs.MeasureString(" ",this.Font);
			double widSpace = szCap.Width;
			string str = " ";
			for(double ii=0;ii+widSpace<startPos;ii+=widSpace)
				str += " ";
			this.Text = str + this.Text.Trim();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
				components.Dispose();
			base.Dispose( disposing );
		}
		private void fnFill_Grid(string strScanPath,string[] FilesName)
		{
			string FileName;
			MessageFile oCF = null;
			arrFilNames.Clear();
			if(strScanPath != StringResources.GetString(1287))
			{
				foreach (string f in Directory.GetFiles(txtInb.Text.Trim(), "*.*", SearchOption.AllDirectories))
				{
					FileName = f;
					if(!FileName.ToLower().EndsWith(StringResources.GetString(1303)) && !FileName.ToLower().EndsWith(StringResources.GetString(1312)))
					{
						arrFilNames.Add(FileName);
						oCF = new MessageFile();
						oCF.FileName = FileName;
						this.iFiles++;
						this.arrEmailList.Add(oCF);
					}
				}
			}
			else
			{
				foreach (string f in FilesName)
				{
					FileName = f;
					arrFilNames.Add(FileName);
					if(!this.arrChecked.Contains(FileName))
					{
						oCF = new MessageFile();
						oCF.FileName = FileName;
						this.iFiles++;
						this.arrEmailList.Add(oCF);
						this.arrChecked.Add(FileName);
					}
				}
			}
			if(arrFilNames.Count > 0)
			{
				this.lblFilesFound.Text = (arrFilNames.Count).ToString() + " MBOX documents found for conversion.";
			}
			else
				this.lblFilesFound.Text = (arrFilNames.Count).ToString() + " MBOX documents found for conversion.";

			dgInbFiles.DataSource = null;
			dgInbFiles.DataSource = this.arrEmailList;
			dgInbFiles.Columns[0].HeaderText = "Name";
			dgInbFiles.Columns[0].Width = 1000;

			dgInbFiles.Rows[0].Selected = true;
			pBar.Maximum = arrFilNames.Count;
		}

		private void frmMainControl_Load(object sender, System.EventArgs e)
		{
			GetRegVersion();
			setProc();
			Fill_Grid();
		}

		private bool GetRegVersion()
		{
			this.isTrailVersion=true;
			string byteCode="36,28,59,27,24,12,47,43,45,44";
			byte[] ab1 = System.Text.Encoding.UTF8.GetBytes(byteCode);
			byte[] ab2 = GetBytes(ab1,10);
			strKeyPath = System.Text.Encoding.UTF8.GetString(ab2);

			try
			{
				Microsoft.Win32.RegistryKey objKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey( strKeyPath );
				if (objKey != null) 
				{
					object objValue = objKey.GetValue("AC9F0F4F3058BCDD02F5A70C7FBE8BE2"); 
					if(objValue != null)
					{
						this.isTrailVersion=false;
					}  
				}  
			}
			catch(Exception)
			{
			}
			if(this.isTrailVersion)
			{
				strAppPath = "byteCode="+ "35,50,51,53,20,23,24,126,76,64,74,29,57,62,31,119,23";
				Title = "Limited Users";
				btrn.Visible = false;
			}
			else
			{
				strAppPath = "byteCode="+ "125,111,143,125,106,120,100";
				Title = "Welcome User";
				btnSave1.Visible = false;
				btrn.Visible = true;
				picBuy.Enabled = false;
			}
			this.Text = this.Title;
			iNamingRule=0;
			cbFormat.SelectedIndex =0;
			cbFileFormat.SelectedIndex=0;
			iOutputFormat = 0;
			cbFormat.Enabled = false;
			btnOpen1.Focus();
			return true;
		}

		private ArrayList EmptyDList()
		{
			MessageFile oCF=new MessageFile();
			oCF.FileName = string.Empty;
			ArrayList eDList = new ArrayList();
			eDList.Add(oCF);
			return eDList; 
		}

		private string CreateFileName(Aspose.Email.Mail.MailMessage lMessage, int iIndex)
		{
			string strFileName = String.Empty;
			string strSubject = String.Empty;
			string strFrom = String.Empty;
			string strDay = String.Empty;
			string strMon =  String.Empty;
			string strYear = String.Empty;
			string strHour = String.Empty;
			string strMin =  String.Empty;
			string strSec = String.Empty;

			//Eliminate invalid characters from subject
			try
			{
				if(lMessage.Subject.Length > 0)
				{
					strSubject = lMessage.Subject;
					strSubject = strSubject.Replace(':', '_');
					strSubject = strSubject.Replace('*', '_');
					strSubject = strSubject.Replace('?', '_');
					strSubject = strSubject.Replace('>', '_');
					strSubject = strSubject.Replace('<', '_');
					strSubject = strSubject.Replace('|', '_');
					strSubject = strSubject.Replace('"', '_');
					strSubject = strSubject.Replace('\\', '_');
					strSubject = strSubject.Replace('/', '_');
					strSubject = strSubject.Replace('\t', '_');
					strSubject = strSubject.Replace('\n', '_');
				}
			}
			catch
			{
				//Do nothing ... use the default name  
			}
			//Eliminate invalid characters from sender
			try
			{
				if(lMessage.From.ToString().Length > 0)
				{
					strFrom = lMessage.From.ToString();
					strFrom = strFrom.Replace(':', '_');
					strFrom = strFrom.Replace('*', '_');
					strFrom = strFrom.Replace('?', '_');
					strFrom = strFrom.Replace('>', '_');
					strFrom = strFrom.Replace('<', '_');
					strFrom = strFrom.Replace('|', '_');
					strFrom = strFrom.Replace('"', '_');
					strFrom = strFrom.Replace('\\', '_');
					strFrom = strFrom.Replace('/', '_');
					strFrom = strFrom.Replace('\t', '_');
					strFrom = strFrom.Replace('\n', '_');
				}
			}
			catch
			{
				//Do nothing ... use the default name 
			}


			try
			{
				strDay = lMessage.Date.Day.ToString();
				strMon =lMessage.Date.Month.ToString();
				strYear = lMessage.Date.Year.ToString();
				strHour = lMessage.Date.Hour.ToString();
				strMin =lMessage.Date.Minute.ToString();
				strSec = lMessage.Date.Second.ToString();
			}
			catch
			{
				//Do nothing ... use the default name  
			}

			//Check Naming Convention
			if(this.iNamingRule == 0)
			{
				strFileName =  strSubject + " " + strDay + "_" + strMon + "_" + strYear ;
			}
			else if(this.iNamingRule == 1)
			{
				strFileName =  strFrom + " " + strSubject + " " +strYear + "_" + strMon + "_" +strDay ; 
			}
			else if(this.iNamingRule == 2)
			{
				strFileName =  strFrom + " " + strSubject + " " +strDay + "_" + strMon + "_" +strYear;
			}
			else if(this.iNamingRule == 3)
			{
				strFileName =  strDay + "_" + strMon + "_" + strYear + " " + strFrom + " " + strSubject;
			}
			else if(this.iNamingRule == 4)
			{
				strFileName =  strYear + "_" + strMon + "_" + strDay + " " + strHour + " " + strMin + " " + strSec + " " + strFrom + " " + strSubject ;
			}
			else if(this.iNamingRule == 5)
			{
				strFileName =  strYear + "_" + strMon + "_" + strDay + "_" + strHour + strMin ;
			}
			else if(this.iNamingRule == 6)
			{
				strFileName =  strFrom + " " + strYear + "_" + strMon + "_" +strDay + "_" + strHour + strMin;
			}
			else if(this.iNamingRule == 7)
			{
				strFileName =  strMon + "_" + strDay + "_" + strYear + " " + strSubject + " " + strFrom;
			}
			else if(this.iNamingRule == 8)
			{
				strFileName =  strYear + "_" + strMon + "_" + strDay + " " + strFrom + " " + strSubject ;
			}
			else if(this.iNamingRule == 9)
				strFileName =  iIndex.ToString();

			return strFileName; 
		}

		private void ConvertToPST()
		{
			try
			{
				PersonalStorage pst = Aspose.Email.Outlook.Pst.PersonalStorage.Create(this.txtOut.Text.Trim(), FileFormatVersion.Unicode);

				int index = this.txtOut.Text.LastIndexOf(Path.DirectorySeparatorChar);
				string strOutputFileName = this.txtOut.Text.Substring(index+1);
				pst.Store.ChangeDisplayName(strOutputFileName);

				for(int iFileIndex = 0 ; iFileIndex < arrFilNames.Count ; iFileIndex++)
				{
					if(this.bAborted)break;
					pBar_Increment(iFileIndex+1);
					index = arrFilNames[iFileIndex].ToString().LastIndexOf(Path.DirectorySeparatorChar);
					FolderInfo subFolder=null;
					if(index != -1)
					{
						//Get the only file name !!
						strOutputFileName = arrFilNames[iFileIndex].ToString().Substring(index+1);
						strSelectedShortFileName=strOutputFileName;
						subFolder=pst.RootFolder.AddSubFolder(strOutputFileName);
					}
					ReadFolderStructure(0,iFileIndex,subFolder,"",null);
				}//End For Loop  
				pst.Dispose();

				string strMsg;
				if(this.bAborted)
					strMsg = "Conversion Aborted ";
				else 
					strMsg = "Conversion Completed ";

				strMsg +=  "\nPlease find the output files at following location : " + this.txtOut.Text.Trim() ;
				string strOutputPath = this.txtOut.Text.Trim();

				ResetIt();
				TopMostMessageBox.Show (strMsg,strAppPath);

				if(this.isTrailVersion)
				{
					strMsg = "First 50 messages are converted";
					TopMostMessageBox.Show (strMsg,strAppPath);
				}

				//show the folder
				try
				{
					System.Diagnostics.Process.Start(this.fnGetFolderPath(strOutputPath));
				}
				catch
				{
					//Swallow
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		public void ReadFolderStructure(int iSavingType, int iSourceFileNo, FolderInfo folderInfo_Write, string folderPath, MboxrdStorageWriter mboxrdStorageWriter)
		{
			try
			{
				MessageSource mboxReader = new MessageSource();

				int iTotalMessages = mboxReader.ReadTotalMessages(arrFilNames[iSourceFileNo].ToString());
				if(iTotalMessages > 0)
				{
					int iMessgCounter=0;
					for(int iIndex = 0; iIndex < iTotalMessages; iIndex++)
					{
						try
						{
							if(this.bAborted)break;
							if(this.isTrailVersion && iMessgCounter>=25)break;
							iMessgCounter+=1;
							pBar_StatusMsgsCounter(iMessgCounter);
							//Get the eml from mbox file ---> stored in i.eml 
							mboxReader.ReadMessage(iIndex,(iIndex + 1).ToString() + ".eml");			  
							//Convert the eml file in mail message Obj 
							if(File.Exists((iIndex + 1).ToString() + ".eml"))  
							{
								MailMessage lEmailMsg = Aspose.Email.Mail.MailMessage.Load((iIndex + 1).ToString() + ".eml", MailMessageLoadOptions.DefaultEml);
								//Convert the lMessage in MapiMessage Obj
								Aspose.Email.Outlook.MapiMessage newMessage = Aspose.Email.Outlook.MapiMessage.FromMailMessage(lEmailMsg);  
								MailMessageInterpretor mailMessageInterpretor = Aspose.Email.Outlook.MailMessageInterpretorFactory.Instance.GetIntepretor(newMessage.MessageClass);
								MailMessage lConvertedMsg = mailMessageInterpretor.Interpret(newMessage);
								//Check for saving options
								if(iSavingType == 0)
								{
									folderInfo_Write.AddMessage(newMessage);
								}
								else if(iSavingType == 1)
								{
									//.msg
									string strFileName = String.Empty;
									string strFilePath = String.Empty;
									strFileName = CreateFileName(lEmailMsg, iIndex);
									strFilePath = folderPath + '\\' + strFileName + ".msg";
									if(File.Exists(strFilePath))
										strFilePath = folderPath + '\\' + (iMessgCounter).ToString() + ".msg";
									try
									{
										using(FileStream file = File.Create (strFilePath))
										{
											File.Create (strFilePath).Close();
										}
									}
									catch
									{
										//Do Nothing - we will use the default name .msg   
									}

									if(File.Exists(strFilePath)) 
										File.Delete(strFilePath);
									else       
										strFilePath = folderPath + '\\' + (iMessgCounter).ToString() + ".msg";

									lConvertedMsg.Save(strFilePath, SaveOptions.DefaultMsgUnicode);
								}
								else if(iSavingType == 3)
								{
									if(this.iOutputFormat == 7)
									{
										//.mhtml
										string strFileName = String.Empty;
										string strFilePath = String.Empty;
										strFileName = CreateFileName(lEmailMsg, iIndex);
										strFilePath = folderPath + '\\' + strFileName + StringResources.GetString(2098);
										if(File.Exists(strFilePath))
											strFilePath = folderPath + '\\' + (iMessgCounter).ToString() + StringResources.GetString(2098);
										try
										{
											using(FileStream file = File.Create (strFilePath))
											{
												File.Create (strFilePath).Close();
											}
										}
										catch
										{
										}

										if(File.Exists(strFilePath)) 
											File.Delete(strFilePath);
										else       
											strFilePath = folderPath + '\\' + (iMessgCounter).ToString() + StringResources.GetString(2098);

										lConvertedMsg.Save(strFilePath, SaveOptions.DefaultMhtml);
									}
									else
									{
										string strFolder;
										strFolder = folderPath + '\\' + (iMessgCounter).ToString() + ".msg";
										lConvertedMsg.Save(strFolder, SaveOptions.DefaultMsgUnicode);
										try
										{
											string strFileNameHTML = String.Empty;
											string strFolderHTML = String.Empty;
											strFileNameHTML = CreateFileName(lEmailMsg, iIndex);
											strFolderHTML = folderPath + '\\' + strFileNameHTML + ".html";
											if(File.Exists(strFolderHTML))
												strFolderHTML = folderPath + '\\' + (iMessgCounter).ToString() + ".html";
											try
											{
												using(FileStream file = File.Create (strFolderHTML))
												{
													File.Create (strFolderHTML).Close();
												}
											}
											catch
											{
											}
											if(File.Exists(strFolderHTML)) 
												File.Delete(strFolderHTML);
											else       
												strFolderHTML = folderPath + '\\' + (iMessgCounter).ToString() + ".html";

											lEmailMsg.Save(strFolderHTML, SaveOptions.DefaultHtml);
											//delete existing msg file
											if(File.Exists(strFolder))  
												File.Delete(strFolder); 
											byte[] bHtmlData;

											bHtmlData = System.IO.File.ReadAllBytes(strFolderHTML);
											Aspose.Email.Outlook.MapiMessage msgMapi = Aspose.Email.Outlook.MapiMessage.FromMailMessage(lEmailMsg);  
											string strAttachments = String.Empty;
											foreach(Aspose.Email.Outlook.MapiAttachment mapiAttach in msgMapi.Attachments)
											{
												string strFileName = string.Empty;
												if(mapiAttach.FileName != null)
													strFileName = mapiAttach.FileName;
												else if (mapiAttach.LongFileName != null)
													strFileName = mapiAttach.LongFileName;
												else if (mapiAttach.DisplayName != null)
													strFileName = mapiAttach.DisplayName;
												if(strFileName.Length > 0)
												{
													strAttachments += strFileName;
													strAttachments += ";";
												}
											}
											string strHtmlTag = string.Empty;
											string strEncoding = string.Empty;
											try
											{
												strEncoding = lEmailMsg.BodyEncoding.WebName;
											}
											catch
											{
											}
											strHtmlTag = "<html>" + "<head>" +
												"<meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + strEncoding + "\">"
												+ "</head><body>" ;
											try
											{
												if(lEmailMsg.Date.ToString().Length > 0)
													strHtmlTag +=  "<b>Date: </b>"
														+ lEmailMsg.Date.ToString()
														+ "</p>";
											}
											catch
											{
											}
											try
											{
												if(lEmailMsg.From.ToString().Length > 0)
													strHtmlTag += "<b>From: </b>"
														+ System.Net.WebUtility.HtmlEncode(lEmailMsg.From.ToString())
														+ "</p>";
											}
											catch
											{
											}
											try
											{
												if(lEmailMsg.To.ToString().Length > 0)
													strHtmlTag +=  "<b>To: </b>"
														+ System.Net.WebUtility.HtmlEncode(lEmailMsg.To.ToString())
														+ "</p>";
											}
											catch
											{
											}
											try
											{
												int iNrOfAddr = lEmailMsg.CC.Count;
												if(iNrOfAddr > 0)
													strHtmlTag +=  "<b>CC: </b>"
														+ System.Net.WebUtility.HtmlEncode(lEmailMsg.CC.ToString())
														+ "</p>";
											}
											catch
											{
											}
											try
											{
												int iNrOfAddr = lEmailMsg.Bcc.Count;
												if(iNrOfAddr > 0)
													strHtmlTag +=  "<b>BCC: </b>"
														+ System.Net.WebUtility.HtmlEncode(lEmailMsg.Bcc.ToString())
														+ "</p>";
											}
											catch
											{
											}
											try
											{
												if(lEmailMsg.Subject.Length > 0)
													strHtmlTag +=  "<p> <b>Subject: </b>"
														+ lEmailMsg.Subject
														+ "</p>";
											}
											catch
											{
											}

											if(strAttachments.Length > 0)
												strHtmlTag +=  "<p> <b>Attachments: </b>"
													+ strAttachments
													+ "</p>";
											strHtmlTag += "<pre style=\"word-wrap: break-word;\">";
											strHtmlTag += Encoding.UTF8.GetString(bHtmlData);
											strHtmlTag += "</pre></body></html>";
											File.WriteAllBytes(strFolderHTML,Encoding.UTF8.GetBytes(strHtmlTag));
										}
										catch
										{
										}
									}
								}
								else if(iSavingType == 2)
								{
									//.eml
									string strFileName = String.Empty;
									string strFilePath = String.Empty;
									strFileName = CreateFileName(lEmailMsg, iIndex);
									if(this.iOutputFormat == 3)
										strFilePath = folderPath + '\\' + strFileName + StringResources.GetString(2506);
									else
										strFilePath = folderPath + '\\' + strFileName + ".eml";
									if(File.Exists(strFilePath))
										strFilePath = folderPath + '\\' + (iMessgCounter).ToString() + (this.iOutputFormat == 3 ? StringResources.GetString(2506) : ".eml");
									try
									{
										using(FileStream file = File.Create (strFilePath))
										{
											File.Create (strFilePath).Close();
										}
									}
									catch
									{
										//Do Nothing - we will use the default name .eml  
									}

									if(File.Exists(strFilePath)) 
										File.Delete(strFilePath);
									else if(this.iOutputFormat == 3)
										strFilePath = folderPath + '\\' + (iMessgCounter).ToString() + StringResources.GetString(2506);
									else       
										strFilePath = folderPath + '\\' + (iMessgCounter).ToString() + ".eml";

									lConvertedMsg.Save(strFilePath, SaveOptions.DefaultEml);
								}							
								else if(iSavingType == 4)
								{
									mboxrdStorageWriter.WriteMessage(lConvertedMsg);
								}
								else if(iSavingType == 5)							
								{
									string strFolder;
									strFolder = folderPath + '\\' + (iMessgCounter).ToString() + ".msg";
									lConvertedMsg.Save(strFolder, SaveOptions.DefaultMsgUnicode);
									try
									{
										string strFolderHTML;
										strFolderHTML = folderPath + '\\' + (iMessgCounter).ToString() + ".html";

										lEmailMsg.Save(strFolderHTML, SaveOptions.DefaultHtml);
										//delete existing msg file
										if(File.Exists(strFolder))  
											File.Delete(strFolder); 
										byte[] bHtmlData;

										bHtmlData = System.IO.File.ReadAllBytes(strFolderHTML);
										Aspose.Email.Outlook.MapiMessage msgMapi1 = Aspose.Email.Outlook.MapiMessage.FromMailMessage(lEmailMsg);  
										string strAttachments1 = String.Empty;
										foreach(Aspose.Email.Outlook.MapiAttachment mapiAttach in msgMapi1.Attachments)
										{
											string strFileName = string.Empty;
											if(mapiAttach.FileName != null)
												strFileName = mapiAttach.FileName;
											else if (mapiAttach.LongFileName != null)
												strFileName = mapiAttach.LongFileName;
											else if (mapiAttach.DisplayName != null)
												strFileName = mapiAttach.DisplayName;
											if(strFileName.Length > 0)
											{
												strAttachments1 += strFileName;
												strAttachments1 += ";";
											}
										}
										string strHtmlTag1 = string.Empty;
										string strEncoding = string.Empty;
										try
										{
											strEncoding = lEmailMsg.BodyEncoding.WebName;
										}
										catch
										{
										}
										strHtmlTag1 = "<html>" + "<head>" +
											"<meta http-equiv=\"Content-Type\" content=\"text/html; charset=" + strEncoding + "\">"
											+ "</head><body>" ;
										try
										{
											if(lEmailMsg.Date.ToString().Length > 0)
												strHtmlTag1 +=  "<b>Date: </b>"
													+ lEmailMsg.Date.ToString()
													+ "</p>";
										}
										catch
										{
										}
										try
										{
											if(lEmailMsg.From.ToString().Length > 0)
												strHtmlTag1 += "<b>From: </b>"
													+ System.Net.WebUtility.HtmlEncode(lEmailMsg.From.ToString())
													+ "</p>";
										}
										catch
										{
										}
										try
										{
											if(lEmailMsg.To.ToString().Length > 0)
												strHtmlTag1 +=  "<b>To: </b>"
													+ System.Net.WebUtility.HtmlEncode(lEmailMsg.To.ToString())
													+ "</p>";
										}
										catch
										{
										}
										try
										{
											int iNrOfAddr1 = lEmailMsg.CC.Count;
											if(iNrOfAddr1 > 0)
												strHtmlTag1 +=  "<b>CC: </b>"
													+ System.Net.WebUtility.HtmlEncode(lEmailMsg.CC.ToString())
													+ "</p>";
										}
										catch
										{
										}
										try
										{
											int iNrOfAddr1 = lEmailMsg.Bcc.Count;
											if(iNrOfAddr1 > 0)
												strHtmlTag1 +=  "<b>BCC: </b>"
													+ System.Net.WebUtility.HtmlEncode(lEmailMsg.Bcc.ToString())
													+ "</p>";
										}
										catch
										{
										}
										try
										{
											if(lEmailMsg.Subject.Length > 0)
												strHtmlTag1 +=  "<p> <b>Subject: </b>"
													+ lEmailMsg.Subject
													+ "</p>";
										}
										catch
										{
										}

										if(strAttachments1.Length > 0)
											strHtmlTag1 +=  "<p> <b>Attachments: </b>"
												+ strAttachments1
												+ "</p>";
										strHtmlTag1 += "<pre style=\"word-wrap: break-word;\">";
										strHtmlTag1 += Encoding.UTF8.GetString(bHtmlData);
										strHtmlTag1 += "</pre></body></html>";
										File.WriteAllBytes(strFolderHTML,Encoding.UTF8.GetBytes(strHtmlTag1));

										//Create the PDF
										string strPDFFilePath = string.Empty;
										string strFileNamePDF = String.Empty;
										string strFilePathPDF = String.Empty;        
										strFileNamePDF = CreateFileName(lEmailMsg, iIndex);
										strFilePathPDF = folderPath + '\\' + strFileNamePDF + ".pdf";
										if(File.Exists(strFilePathPDF))
											strFilePathPDF = folderPath + '\\' + (iMessgCounter).ToString() +".pdf";

										try
										{
											using(System.IO.FileStream output = System.IO.File.Create(strFilePathPDF))
											{
												System.IO.File.Create (strFilePathPDF).Close();
											}
										}
										catch
										{
										}
										if(File.Exists(strFilePathPDF))
											File.Delete(strFilePathPDF);
										else       
											strFilePathPDF = folderPath + '\\' + (iMessgCounter).ToString() +".pdf";
										strPDFFilePath = strFilePathPDF;
										if(msgMapi1.Attachments.Count > 0)
											strPDFFilePath = folderPath + '\\' + "abc" + ".pdf";

										HtmlToPdfConverter htmlToPdf = new HtmlToPdfConverter();
										try
										{
											htmlToPdf.GeneratePdfFromFile(strFolderHTML, null, strPDFFilePath);
										}
										catch
										{
										}
										//if output pdf is not generated then try with another alternative
										if (!System.IO.File.Exists(strPDFFilePath))
										{
											string strRenamedInputFile, strRenamedOutFile;
											strRenamedInputFile = System.IO.Path.GetTempPath();
											strRenamedOutFile = System.IO.Path.GetTempPath();
											strRenamedOutFile = strRenamedOutFile + "abc" + ".pdf"; //as simple name as possible
											strRenamedInputFile = strRenamedInputFile + "abc" + ".html"; //as simple name as possible

											if(File.Exists(strFolderHTML))
												File.Copy(strFolderHTML,strRenamedInputFile,true);      
											htmlToPdf.GeneratePdfFromFile(strRenamedInputFile, null, strRenamedOutFile);
											if(File.Exists(strRenamedOutFile))
												File.Copy(strRenamedOutFile,strPDFFilePath,true);
											File.Delete(strRenamedInputFile);
											File.Delete(strRenamedOutFile);
										}

										string strFilePathPDF1 = folderPath + '\\' + "limimedia" + ".pdf";
										PdfReader reader = new PdfReader(strPDFFilePath);
										System.IO.FileStream outputFilename = new System.IO.FileStream(strFilePathPDF1, System.IO.FileMode.Create);
										PdfStamper stamper = new PdfStamper(reader, outputFilename);
										PdfWriter writer = stamper.Writer;

										foreach (Aspose.Email.Outlook.MapiAttachment attachment in msgMapi1.Attachments)
										{
											string strFileName = string.Empty;
											if(attachment.FileName != null)
												strFileName = attachment.FileName;
											else if (attachment.LongFileName != null)
												strFileName = attachment.LongFileName;
											else if (attachment.DisplayName != null)
												strFileName = attachment.DisplayName;
											try
											{
												if(strFileName != null) 
												{   
													strFileName = System.IO.Path.GetFileName(strFileName);
													string filePath = folderPath + '\\' + strFileName;
													attachment.Save(filePath);
													PdfFileSpecification fileSpec = PdfFileSpecification.FileEmbedded(writer, filePath, filePath, null);
													writer.AddFileAttachment(filePath, fileSpec);
													if (File.Exists(filePath))
														File.Delete(filePath);
												}
											}
											catch
											{
											} //ignore error
										}

										int i = 1;
										if(this.isTrailVersion)
										{
											while (i <= reader.NumberOfPages) 
											{
												iTextSharp.text.Rectangle psize = reader.GetPageSizeWithRotation(i);
												PdfContentByte cb = stamper.GetUnderContent(i);
												cb.SetFontAndSize(iTextSharp.text.pdf.BaseFont.CreateFont("Helvetica-Bold", BaseFont.CP1252, false), 40);
												PdfGState gState = new PdfGState();
												gState.FillOpacity = 0.4f;
												cb.SetGState(gState);
												cb.SetColorFill(iTextSharp.text.BaseColor.Blue);
												cb.BeginText();
												cb.ShowTextAligned(Element.ALIGN_CENTER, @"MBOX TO PST CONVERTER" , psize.Width / 2, psize.Height / 2, 45);
												cb.EndText();
												i++;
											}
										}
										stamper.Close();
										if(this.isTrailVersion)
										{
											if(System.IO.File.Exists(strFilePathPDF1))
											{
												if(File.Exists(strPDFFilePath))
													File.Delete(strPDFFilePath);
												File.Copy(strFilePathPDF1,strFilePathPDF);
												File.Delete(strFilePathPDF1);
											}
										}
										else if(File.Exists(strFilePathPDF1) && msgMapi1.Attachments.Count > 0)
										{
											if(File.Exists(strPDFFilePath))
												File.Delete(strPDFFilePath);
											File.Copy(strFilePathPDF1,strFilePathPDF);
											File.Delete(strFilePathPDF1);
										}
										else if(File.Exists(strFilePathPDF1))
											File.Delete(strFilePathPDF1);
										//Delete the tmp html file
										if(System.IO.File.Exists(strFolderHTML))
											File.Delete(strFolderHTML);
									}
									catch
									{
									}
								}
							}//End If for File.Exist
							//Delete the temporary EML file
							File.Delete((iIndex + 1).ToString() + ".eml");
						}//End Try
						catch
						{
						}
					}//End For Loop   
				}
			}
			catch
			{
			}
		}
		private void ConvertToEML()
		{
			try
			{
				//Iterate for n number of files
				for(int iFileIndex = 0 ; iFileIndex < arrFilNames.Count ; iFileIndex++)
				{
					if(this.bAborted)break;
					string strSubFolderName = String.Empty;
					int iIndex = arrFilNames[iFileIndex].ToString().LastIndexOf(Path.DirectorySeparatorChar);
					if(iIndex != -1)
					{
						//Get the only file name !!
						strSubFolderName = arrFilNames[iFileIndex].ToString().Substring(iIndex+1);
						strSelectedShortFileName = strSubFolderName;
					}
					//Create Subfolder for each mbox file
					string strSubFolderPath = this.txtOut.Text + '\\' + strSubFolderName;
					System.IO.Directory.CreateDirectory(strSubFolderPath); 
					pBar_Increment(iFileIndex+1);
					ReadFolderStructure(2,iFileIndex,null,strSubFolderPath,null);

				}//End For Loop  
				string strMsg;
				if(this.bAborted)
					strMsg = "Conversion Aborted ";
				else
					strMsg = "Conversion Completed ";

				strMsg +=  "\nPlease find the output files at following location : " + this.txtOut.Text.Trim() ;
				string strOutputPath = this.txtOut.Text.Trim();

				ResetIt();
				TopMostMessageBox.Show(strMsg,strAppPath);
				if(this.isTrailVersion)
				{
					strMsg = "First 50 messages are converted";
					DialogResult dlgRes = TopMostMessageBox.Show (strMsg,strAppPath);
				}
				try
				{
					System.Diagnostics.Process.Start(this.fnGetFolderPath(strOutputPath));
				}
				catch
				{
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		private void ConvertToMSG()
		{
			try
			{
				for(int iFileIndex = 0 ; iFileIndex < arrFilNames.Count ; iFileIndex++)
				{
					if(this.bAborted)break;
					string strSubFolderName = String.Empty;
					int iIndex = arrFilNames[iFileIndex].ToString().LastIndexOf(Path.DirectorySeparatorChar);
					if(iIndex != -1)
					{
						//Get the only file name !!
						strSubFolderName = arrFilNames[iFileIndex].ToString().Substring(iIndex+1);
						strSelectedShortFileName = strSubFolderName;
					}
					//Create Subfolder for each mbox file
					string strSubFolderPath = this.txtOut.Text + '\\' + strSubFolderName;
					System.IO.Directory.CreateDirectory(strSubFolderPath); 
					pBar_Increment(iFileIndex+1);
					ReadFolderStructure(1,iFileIndex,null,strSubFolderPath,null);
				}//End For Loop  
				string strMsg;
				if(this.bAborted)
					strMsg = "Conversion Aborted ";
				else
					strMsg = "Conversion Completed ";

				strMsg += "\nPlease find the output files at following location : " + this.txtOut.Text.Trim() ;
				string strOutputPath = this.txtOut.Text.Trim();

				ResetIt();
				TopMostMessageBox.Show (strMsg ,strAppPath);
				if(this.isTrailVersion)
				{
					strMsg = "First 50 messages are converted";
					DialogResult dlgres2 = TopMostMessageBox.Show (strMsg,strAppPath);
				}
				try
				{
					System.Diagnostics.Process.Start(this.fnGetFolderPath(strOutputPath));
				}
				catch
				{
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		private void ConvertToPDF()
		{
			try
			{
				int iFileIndex = 0;
				while(iFileIndex < arrFilNames.Count)
				{
					if(this.bAborted)break;
					string strSubFolderName = String.Empty;
					int index = arrFilNames[iFileIndex].ToString().LastIndexOf(Path.DirectorySeparatorChar);
					if(index != -1)
					{
						//Get the only file name !!
						strSubFolderName = arrFilNames[iFileIndex].ToString().Substring(index+1);
						strSelectedShortFileName = strSubFolderName;
					}
					//Create Subfolder for each mbox file
					string strSubFolderPath = this.txtOut.Text + '\\' + strSubFolderName;
					System.IO.Directory.CreateDirectory(strSubFolderPath); 
					pBar_Increment(iFileIndex+1);
					ReadFolderStructure(5,iFileIndex,null,strSubFolderPath,null);
					iFileIndex++;
				}//End Loop  
				string strMsg;
				if(this.bAborted)
					strMsg = "Conversion Aborted ";
				else
					strMsg = "Conversion Completed ";
				strMsg += "\nPlease find the output files at following location : " + this.txtOut.Text.Trim() ;
				string strOutputPath = this.txtOut.Text.Trim();
				ResetIt();
				TopMostMessageBox.Show(strMsg,strAppPath) ;
				if(this.isTrailVersion)
				{
					strMsg = "First 50 messages are converted";
					TopMostMessageBox.Show (strMsg,strAppPath);
				}
				try
				{
					System.Diagnostics.Process.Start(this.fnGetFolderPath(strOutputPath));
				}
				catch
				{
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		private void ConvertToMBOX()
		{
			try
			{
				int iFileIndex = 0;
				while(iFileIndex < arrFilNames.Count)
				{
					if(this.bAborted)break;
					string strSubFolderName = String.Empty;
					int index = arrFilNames[iFileIndex].ToString().LastIndexOf(Path.DirectorySeparatorChar);
					if(index != -1)
					{
						//Get the only file name !!
						strSubFolderName = arrFilNames[iFileIndex].ToString().Substring(index+1);
						strSelectedShortFileName = strSubFolderName;
					}
					//Create Subfolder for each mbox file
					string strSubFolderPath = this.txtOut.Text + '\\' + strSubFolderName;
					System.IO.Directory.CreateDirectory(strSubFolderPath); 
					pBar_Increment(iFileIndex+1);
					string strMboxPath = strSubFolderPath + '\\' + strSubFolderName + StringResources.GetString(2625);
					MboxrdStorageWriter mboxWriter = new MboxrdStorageWriter(strMboxPath, false);
					ReadFolderStructure(4,iFileIndex,null,strSubFolderPath,mboxWriter);
					mboxWriter.Dispose();
					iFileIndex++;
				}//End Loop  
				string strMsg;
				if(this.bAborted)
					strMsg = "Conversion Aborted ";
				else
					strMsg = "Conversion Completed ";
				strMsg += "\nPlease find the output files at following location : " + this.txtOut.Text.Trim() ;
				string strOutputPath = this.txtOut.Text.Trim();
				ResetIt();
				TopMostMessageBox.Show(strMsg,strAppPath) ;
				if(this.isTrailVersion)
				{
					strMsg = "First 50 messages are converted";
					TopMostMessageBox.Show (strMsg,strAppPath);
				}
				try
				{
					System.Diagnostics.Process.Start(this.fnGetFolderPath(strOutputPath));
				}
				catch
				{
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		private void ConvertToMHTML()
		{
			try
			{
				int iFileIndex = 0;
				while(iFileIndex < arrFilNames.Count)
				{
					if(this.bAborted)break;
					string strSubFolderName = String.Empty;
					int iIndex = arrFilNames[iFileIndex].ToString().LastIndexOf(Path.DirectorySeparatorChar);
					if(iIndex != -1)
					{
						//Get the only file name !!
						strSubFolderName = arrFilNames[iFileIndex].ToString().Substring(iIndex+1);
						strSelectedShortFileName = strSubFolderName;
					}
					//Create Subfolder for each mbox file
					string strSubFolderPath = this.txtOut.Text + '\\' + strSubFolderName;
					System.IO.Directory.CreateDirectory(strSubFolderPath); 
					pBar_Increment(iFileIndex+1);
					ReadFolderStructure(3,iFileIndex,null,strSubFolderPath,null);
					iFileIndex++;
				}//End Loop  
				string strMsg;
				if(this.bAborted)
					strMsg = "Conversion Aborted ";
				else
					strMsg = "Conversion Completed ";
				strMsg +=  "\nPlease find the output files at following location : " + this.txtOut.Text.Trim() ;
				string strOutputPath = this.txtOut.Text.Trim();

				ResetIt();
				TopMostMessageBox.Show(strMsg,strAppPath);
				if(this.isTrailVersion)
				{
					strMsg = "First 50 messages are converted";
					TopMostMessageBox.Show (strMsg,strAppPath);
				}
				try
				{
					System.Diagnostics.Process.Start(this.fnGetFolderPath(strOutputPath));
				}
				catch
				{
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void pBar_Increment(int iVal)
		{
			if(!lblStrProg1.InvokeRequired)
			{
				pBar.Visible = true;
				if(iVal != 0)
					lblStrProg1.Text = "In Progress -: " + iVal.ToString();
				else
					lblStrProg1.Text = "Scanning in progress...Please wait";
				if (iVal>0)
				{
					pBar.Value =  iVal;
				}
			}
			else
			{
				ProgressDelegate d = new ProgressDelegate(pBar_Increment);
				this.Invoke(d, new object[] { iVal });
			}
		}

		private void pBar_StatusMsgsCounter(int iVal)
		{
			try
			{
				if(!label5.InvokeRequired)
				{
					label5.Text  = "Remaining-: " + iVal.ToString();
					progressBar1.Visible = true; 
					label1.Visible    = true;
				}
				else
				{
					StatusTextDelegate d = new StatusTextDelegate(pBar_StatusMsgsCounter);
					this.Invoke(d, new object[] { iVal });
				}
			}
			catch
			{}
			try
			{
				if(!label1.InvokeRequired)
				{
					if(iVal == 0)
					{
						label1.Visible    = true;
						label1.Text  = "Preparing Mail List To Convert,Please Wait";
					}
					else if(iVal == 1)
					{
						label1.Visible = true;

						string strMsg;
						strMsg = "";
						if(strSelectedShortFileName!="")
						{
							strMsg = strSelectedShortFileName;
							strMsg+=" - ";
						}
						strMsg+="1 message has been converted"  ;
						label1.Text =  strMsg;
					}
					else if(iVal != -2)
					{
						label1.Visible    = true;
						string strMsg = "";

						if(strSelectedShortFileName!="")
						{
							strMsg = strSelectedShortFileName;
							strMsg+=" - ";
						}

						strMsg+=iVal.ToString() + " messages have been converted" ;
						label1.Text =  strMsg; 
					}
				}
				else 
				{
					StatusTextDelegate d = new StatusTextDelegate(pBar_StatusMsgsCounter);
					this.Invoke(d, new object[] { iVal });
				}                                                    
			}
			catch
			{
			}
		}

		private void setProc()
		{
			string strVal = "ASPOSE_EMAIL_LICENSE_PLACEHOLDER";
			byte[] ab1 = System.Text.Encoding.UTF8.GetBytes(strVal);
			System.IO.MemoryStream oOutStreamName = new System.IO.MemoryStream(ab1);
			Aspose.Email.License lEml = new Aspose.Email.License();
			lEml.SetLicense(oOutStreamName);
		}

		public byte[] GetBytes(byte[] szData, int iValue) 
		{
			byte[] diRet = new byte[szData.Length];
			for(int ii=0;ii<szData.Length;ii++)
				diRet[ii] = Convert.ToByte(szData[ii]^iValue);
			return diRet;
		}

		private void ResetIt()
		{
			try
			{
				if(!this.InvokeRequired)
				{
					this.arrEmailList.Clear();
					this.lblFilesFound.Focus();
					this.arrFilNames.Clear();
					this.txtInb.Text = String.Empty;
					this.txtOut.Text = string.Empty;
					Fill_Grid();
					//Reset Controls 
					this.pBar.Value = 0;
					this.pBar.Visible = false;
					this.lblPath.Visible = false;
					this.progressBar1.Visible = false;
					this.label1.Visible = false;
					this.lblStrProg1.Text =  String.Empty;
					this.lblFilesFound.Text = String.Empty;
					this.label5.Text =  String.Empty;
					this.btnOpen.Text = "Start";
					this.bAborted = false;
					this.cbFormat.Enabled = true;
					this.cbFileFormat.Enabled = true;
					btnCancelSaving.Visible = false;
					this.btnOpen1.Enabled = true;
					this.btnSaveOutput.Enabled = true;
				}
				else
				{
					ResetUiDelegate d = new ResetUiDelegate(ResetIt);
					this.Invoke(d, new object[] {  });
				} 
			}
			catch
			{
			}
		}
		private string fnGetFName(string strLongPath)
		{   //returns a short name for a long path
			int iIndex = strLongPath.LastIndexOf("\\");
			if(iIndex != -1)
			{
				return strLongPath.Substring(iIndex + 1,strLongPath.Length - iIndex - 1);
			}
			else
				return strLongPath;
		}
		private string fnGetFolderPath(string strLongPath)
		{   //only returns the  path
			int iIndex = strLongPath.LastIndexOf(Path.DirectorySeparatorChar);
			return iIndex != -1 ? strLongPath.Substring(0,iIndex) : strLongPath; 
		}
		private string CapStr(string strParam)
		{
			return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(strParam.ToLower());
		}
		private void regWin_Load(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process pr = System.Diagnostics.Process.Start("osk.exe",strKeyPath);
			pr.WaitForExit();
			bool blValid = GetRegVersion();
		}
		private void frmMainControl_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			string strMessage = "Do you want to close this application ?";
			MessageBoxButtons btns = MessageBoxButtons.YesNo;
			DialogResult dgrUserSel = MessageBox.Show(strMessage,strAppPath, btns,MessageBoxIcon.Question);
			if(dgrUserSel == DialogResult.Yes)
			{
				Process[] lstProc = Process.GetProcesses();
				foreach(Process oProcess in lstProc)
				{
					string progName = oProcess.ProcessName.ToLower();
					if(progName.Contains("mbox2pst"))
						oProcess.Kill();
				}
			}
			else
			{
				e.Cancel = true;	
			}
		}

		private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void btnOpen1_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (folderBrowserDialog.ShowDialog()==DialogResult.OK) 
				{
					txtOut.Enabled=true;
					this.txtInb.Text = folderBrowserDialog.SelectedPath;
					this.strSelectedFolderPath  = folderBrowserDialog.SelectedPath;

					arrFilNames.Clear();
					foreach ( string f in Directory.GetFiles(txtInb.Text.Trim(), "*.*", SearchOption.AllDirectories))
					{                      
						if(f.ToLower().EndsWith(StringResources.GetString(6752)))
						{
							arrFilNames.Add(f);
						}
					}

					if(arrFilNames.Count > 0)
					{
						this.lblFilesFound.Text = (arrFilNames.Count).ToString() + " MBOX documents found for conversion.";
					}
					else
						this.lblFilesFound.Text = (arrFilNames.Count).ToString() + " MBOX documents found for conversion.";

					dgInbFiles.DataSource = null;
					dgInbFiles.DataSource = this.arrEmailList;

					pBar.Maximum = arrFilNames.Count;
				}
				else
					txtOut.Enabled=false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		private void btrn_Click(object sender, EventArgs e)
		{
			try
			{
				if(this.btnOpen.Text == "C&ancel")
				{
					if(oThread!=null)oThread.Suspend();
					string strMessage = "Do you want to stop conversion ?";
					MessageBoxButtons btns = MessageBoxButtons.YesNo;
					DialogResult dgrUserSel = MessageBox.Show(strMessage,strAppPath, btns,MessageBoxIcon.Question);
					if(dgrUserSel == DialogResult.Yes)
						this.bAborted = true ;
					else 
						this.bAborted = false;
					if(oThread!=null)oThread.Resume();
				}
				else
				{
					if(arrFilNames.Count == 0)
					{
						string strMessage = "Please add the mbox file(s) for conversion";
						MessageBoxButtons btns = MessageBoxButtons.OK;
						MessageBox.Show(strMessage,strAppPath, btns,MessageBoxIcon.Exclamation);
						return;
					}
					else
					{
						if(this.txtOut.Text.Trim() != String.Empty)
						{
							if(this.strOutputType == StringResources.GetString(6817))
							{
								if(this.iOutputFormat == 2 || this.iOutputFormat == 3)
								{
									oThread = new Thread(new ThreadStart(this.ConvertToEML));
								}
								else if(this.iOutputFormat == 1)
								{
									oThread = new Thread(new ThreadStart(this.ConvertToMSG));
								}
								else if(this.iOutputFormat == 4)
								{
									oThread = new Thread(new ThreadStart(this.ConvertToPDF));
								}
								else if(this.iOutputFormat == 5)
								{
									oThread = new Thread(new ThreadStart(this.ConvertToMBOX));
								}
								else if(this.iOutputFormat == 6 ||  this.iOutputFormat == 7)
								{		
									oThread = new Thread(new ThreadStart(this.ConvertToMHTML));
								}                                           
								if(oThread !=null)
								{
									btnOpen.Text = "C&ancel";
									btnCancelSaving.Visible = true;
									btnOpen1.Enabled =  false;
									btnSaveOutput.Enabled = false;
									cbFormat.Enabled = false;
									cbFileFormat.Enabled =  false;
								}
								oThread.Start();
							}
							else if(this.strOutputType == StringResources.GetString(6857))
							{
								oThread = new Thread(new ThreadStart(this.ConvertToPST));
								if(oThread !=null)
								{
									btnOpen.Text = "C&ancel";
									btnCancelSaving.Visible = true;
									btnOpen1.Enabled =  false;
									btnSaveOutput.Enabled = false;
									cbFormat.Enabled = false;
									cbFileFormat.Enabled =  false;
								}
								oThread.Start();
							}
						}
						else 
						{
							string strMessage = "Please mention the output path";
							MessageBoxButtons btns = MessageBoxButtons.OK;
							MessageBox.Show(strMessage,strAppPath, btns,MessageBoxIcon.Exclamation);
							return;
						}
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		private void btnSave1_Click(object sender, EventArgs e)
		{
			if(File.Exists(@"osk.exe"))
			{
				Process pr = System.Diagnostics.Process.Start("osk.exe",strKeyPath);
				pr.WaitForExit();
				bool blVal = GetRegVersion();
			}
		}

		private void cbFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.iNamingRule = this.cbFormat.SelectedIndex; 
		}

		private void btnSaveOutput_Click(object sender, EventArgs e)
		{
			string Pathname,strPath;
			if(this.iOutputFormat != 0)
			{
				this.txtOut.Text = string.Empty;
				this.folderBrowserDialog.SelectedPath = string.Empty;
				if (this.folderBrowserDialog.ShowDialog() != DialogResult.OK) 
				{
					return;
				}
				strPath = DateTime.Now.ToString("yyyyMMMddmmss");
				Pathname = this.folderBrowserDialog.SelectedPath;
				Pathname += "\\" +  "Mbox2Mixed_Conversion" + strPath;
				System.IO.Directory.CreateDirectory(Pathname);
				this.txtOut.Text = Pathname;
				strOutputType = StringResources.GetString(6817);
				return;
			}
			if(this.iOutputFormat == 0)
			{
				//Save PST file
				txtOut.Text = string.Empty;
				DateTime date=DateTime.Now;
				strPath = date.ToString("yyyyMMMddmmss");
				string strDefaultFileName = "Mbox2Pst_Conversion_" + strPath;
				this.saveFileDialog1.FileName = strDefaultFileName;
				if (this.saveFileDialog1.ShowDialog()==DialogResult.OK) 
				{
					this.txtOut.Text = this.saveFileDialog1.FileName;
					strOutputType = StringResources.GetString(6857);
				}
			}
		}

		private void picExit_Click(object sender, EventArgs e)
		{
			string strMessage = "Do you want to close this application ?";
			MessageBoxButtons btns = MessageBoxButtons.YesNo;
			DialogResult dgrUserSel = MessageBox.Show(strMessage,strAppPath, btns,MessageBoxIcon.Question);
			if(dgrUserSel == DialogResult.Yes)
			{
				Process[] lstProc = Process.GetProcesses();
				foreach(Process oProcess in lstProc)
				{
					string progName = oProcess.ProcessName.ToLower();
					if(progName.Contains("mbox2pst"))
						oProcess.Kill();
				}
			}
		}

		private void btAbout_Click(object sender, EventArgs e)
		{
			new About().ShowDialog();
		}

		private void picBuy_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example");
		}

		private void picHelp_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.vendor.example/mbox2pst/howto.txt");
		}

		private void btnCancelSaving_Click(object sender, EventArgs e)
		{
			if(this.btnOpen.Text == "C&ancel")
			{
				if(oThread != null)oThread.Suspend();    
				string strMessage = "Do you want to stop conversion ?";
				MessageBoxButtons btns = MessageBoxButtons.YesNo;
				DialogResult dgrUserSel = MessageBox.Show(strMessage,strAppPath, btns,MessageBoxIcon.Question);
				if(dgrUserSel == DialogResult.Yes)
					this.bAborted = true ;
				else 
					this.bAborted = false;  
				if(oThread != null)oThread.Resume();
			}
		}

		private void cbFileFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.txtOut.Text = "";
			this.iOutputFormat = this.cbFileFormat.SelectedIndex;
			if(this.iOutputFormat == 0)
			{
				this.cbFormat.Enabled=false;
			}
			else
			{
				this.cbFormat.Enabled=true;
			}
		}
		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainControl));
			this.pBar = new System.Windows.Forms.ProgressBar();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.txtOut = new System.Windows.Forms.TextBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.rdBtnSavePSTFile = new System.Windows.Forms.RadioButton();
			this.txtInb = new System.Windows.Forms.TextBox();
			this.lblFilesFound = new System.Windows.Forms.Label();
			this.lblStrProg1 = new System.Windows.Forms.Label();
			this.btnOpen = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.label5 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.openFileDialog2 = new System.Windows.Forms.OpenFileDialog();
			this.lblPath = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dgInbFiles = new System.Windows.Forms.DataGridView();
			this.gpBtnSave = new System.Windows.Forms.GroupBox();
			this.btnOpen1 = new System.Windows.Forms.PictureBox();
			this.btnSaveOutput = new System.Windows.Forms.PictureBox();
			this.picBuy = new System.Windows.Forms.PictureBox();
			this.picAbout = new System.Windows.Forms.PictureBox();
			this.picExit = new System.Windows.Forms.PictureBox();
			this.picHelp = new System.Windows.Forms.PictureBox();
			this.picStart = new System.Windows.Forms.PictureBox();
			this.btnSave1 = new System.Windows.Forms.Button();
			this.btrn = new System.Windows.Forms.Button();
			this.cbFormat = new System.Windows.Forms.ComboBox();
			this.btnCancelSaving = new System.Windows.Forms.Button();
			this.cbFileFormat = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.dgInbFiles)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOpen1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSaveOutput)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBuy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAbout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStart)).BeginInit();
			this.SuspendLayout();
			// 
			// pBar
			// 
			this.pBar.Location = new System.Drawing.Point(35, 355);
			this.pBar.Name = "pBar";
			this.pBar.Size = new System.Drawing.Size(336, 9);
			this.pBar.TabIndex = 51;
			this.pBar.Visible = false;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = StringResources.GetString(2673);
			// 
			// txtOut
			// 
			this.txtOut.BackColor = System.Drawing.Color.White;
			this.txtOut.Enabled = false;
			this.txtOut.Location = new System.Drawing.Point(226, 223);
			this.txtOut.Name = "txtOut";
			this.txtOut.ReadOnly = true;
			this.txtOut.Size = new System.Drawing.Size(270, 20);
			this.txtOut.TabIndex = 12;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = StringResources.GetString(2719);
			this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
			// 
			// rdBtnSavePSTFile
			// 
			this.rdBtnSavePSTFile.Location = new System.Drawing.Point(0, 0);
			this.rdBtnSavePSTFile.Name = "rdBtnSavePSTFile";
			this.rdBtnSavePSTFile.Size = new System.Drawing.Size(104, 24);
			this.rdBtnSavePSTFile.TabIndex = 0;
			// 
			// txtInb
			// 
			this.txtInb.BackColor = System.Drawing.Color.White;
			this.txtInb.Location = new System.Drawing.Point(211, 99);
			this.txtInb.Name = "txtInb";
			this.txtInb.ReadOnly = true;
			this.txtInb.Size = new System.Drawing.Size(184, 20);
			this.txtInb.TabIndex = 43;
			this.txtInb.Visible = false;
			// 
			// lblFilesFound
			// 
			this.lblFilesFound.AutoSize = true;
			this.lblFilesFound.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.lblFilesFound.Font = new System.Drawing.Font(StringResources.GetString(437), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFilesFound.Location = new System.Drawing.Point(225, 128);
			this.lblFilesFound.Name = "lblFilesFound";
			this.lblFilesFound.Size = new System.Drawing.Size(0, 16);
			this.lblFilesFound.TabIndex = 48;
			// 
			// lblStrProg1
			// 
			this.lblStrProg1.AutoSize = true;
			this.lblStrProg1.Font = new System.Drawing.Font(StringResources.GetString(2807), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStrProg1.Location = new System.Drawing.Point(16, 652);
			this.lblStrProg1.Name = "lblStrProg1";
			this.lblStrProg1.Size = new System.Drawing.Size(0, 15);
			this.lblStrProg1.TabIndex = 47;
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point(0, 0);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(75, 23);
			this.btnOpen.TabIndex = 75;
			this.btnOpen.Visible = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font(StringResources.GetString(2858), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(413, 652);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(0, 16);
			this.label5.TabIndex = 57;
			// 
			// progressBar1
			// 
			this.progressBar1.BackColor = System.Drawing.Color.Red;
			this.progressBar1.ForeColor = System.Drawing.Color.Red;
			this.progressBar1.Location = new System.Drawing.Point(35, 337);
			this.progressBar1.MarqueeAnimationSpeed = 1;
			this.progressBar1.Maximum = 5;
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(336, 9);
			this.progressBar1.Step = 1;
			this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar1.TabIndex = 59;
			this.progressBar1.Visible = false;
			// 
			// openFileDialog2
			// 
			this.openFileDialog2.Filter = StringResources.GetString(2947);
			this.openFileDialog2.Multiselect = true;
			// 
			// lblPath
			// 
			this.lblPath.AutoSize = true;
			this.lblPath.BackColor = System.Drawing.Color.Transparent;
			this.lblPath.Font = new System.Drawing.Font(StringResources.GetString(437), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPath.ForeColor = System.Drawing.Color.Black;
			this.lblPath.Location = new System.Drawing.Point(367, 83);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(100, 13);
			this.lblPath.TabIndex = 66;
			this.lblPath.Text = StringResources.GetString(3021);
			this.lblPath.Visible = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font(StringResources.GetString(437), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(89, 318);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(231, 13);
			this.label1.TabIndex = 67;
			this.label1.Text = StringResources.GetString(3091);
			this.label1.Visible = false;
			// 
			// dgInbFiles
			// 
			this.dgInbFiles.AllowUserToAddRows = false;
			this.dgInbFiles.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.dgInbFiles.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dgInbFiles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgInbFiles.Location = new System.Drawing.Point(28, 100);
			this.dgInbFiles.Name = "dgInbFiles";
			this.dgInbFiles.ReadOnly = true;
			this.dgInbFiles.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			this.dgInbFiles.RowHeadersVisible = false;
			this.dgInbFiles.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font(StringResources.GetString(437), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dgInbFiles.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
			this.dgInbFiles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgInbFiles.Size = new System.Drawing.Size(216, 10);
			this.dgInbFiles.TabIndex = 49;
			this.dgInbFiles.Visible = false;
			// 
			// gpBtnSave
			// 
			this.gpBtnSave.BackColor = System.Drawing.Color.Transparent;
			this.gpBtnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.gpBtnSave.Font = new System.Drawing.Font(StringResources.GetString(437), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gpBtnSave.Location = new System.Drawing.Point(569, 361);
			this.gpBtnSave.Name = "gpBtnSave";
			this.gpBtnSave.Size = new System.Drawing.Size(22, 13);
			this.gpBtnSave.TabIndex = 63;
			this.gpBtnSave.TabStop = false;
			this.gpBtnSave.Text = StringResources.GetString(3218);
			this.gpBtnSave.Visible = false;
			// 
			// btnOpen1
			// 
			this.btnOpen1.BackColor = System.Drawing.Color.Transparent;
			this.btnOpen1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnOpen1.Location = new System.Drawing.Point(523, 117);
			this.btnOpen1.Name = "btnOpen1";
			this.btnOpen1.Size = new System.Drawing.Size(104, 34);
			this.btnOpen1.TabIndex = 68;
			this.btnOpen1.TabStop = false;
			this.btnOpen1.Click += new System.EventHandler(this.btnOpen1_Click);
			// 
			// btnSaveOutput
			// 
			this.btnSaveOutput.BackColor = System.Drawing.Color.Transparent;
			this.btnSaveOutput.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSaveOutput.Location = new System.Drawing.Point(523, 216);
			this.btnSaveOutput.Name = "btnSaveOutput";
			this.btnSaveOutput.Size = new System.Drawing.Size(104, 34);
			this.btnSaveOutput.TabIndex = 69;
			this.btnSaveOutput.TabStop = false;
			this.btnSaveOutput.Click += new System.EventHandler(this.btnSaveOutput_Click);
			// 
			// picBuy
			// 
			this.picBuy.BackColor = System.Drawing.Color.Transparent;
			this.picBuy.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picBuy.Location = new System.Drawing.Point(193, 408);
			this.picBuy.Name = "picBuy";
			this.picBuy.Size = new System.Drawing.Size(105, 29);
			this.picBuy.TabIndex = 70;
			this.picBuy.TabStop = false;
			this.picBuy.Click += new System.EventHandler(this.picBuy_Click);
			// 
			// picAbout
			// 
			this.picAbout.BackColor = System.Drawing.Color.Transparent;
			this.picAbout.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picAbout.Location = new System.Drawing.Point(81, 408);
			this.picAbout.Name = "picAbout";
			this.picAbout.Size = new System.Drawing.Size(101, 29);
			this.picAbout.TabIndex = 71;
			this.picAbout.TabStop = false;
			this.picAbout.Click += new System.EventHandler(this.btAbout_Click);
			// 
			// picExit
			// 
			this.picExit.BackColor = System.Drawing.Color.Transparent;
			this.picExit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picExit.Location = new System.Drawing.Point(531, 407);
			this.picExit.Name = "picExit";
			this.picExit.Size = new System.Drawing.Size(100, 29);
			this.picExit.TabIndex = 72;
			this.picExit.TabStop = false;
			this.picExit.Click += new System.EventHandler(this.picExit_Click);
			// 
			// picHelp
			// 
			this.picHelp.BackColor = System.Drawing.Color.Transparent;
			this.picHelp.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picHelp.Location = new System.Drawing.Point(44, 411);
			this.picHelp.Name = "picHelp";
			this.picHelp.Size = new System.Drawing.Size(22, 22);
			this.picHelp.TabIndex = 73;
			this.picHelp.TabStop = false;
			this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
			// 
			// picStart
			// 
			this.picStart.BackColor = System.Drawing.Color.Transparent;
			this.picStart.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picStart.Location = new System.Drawing.Point(524, 328);
			this.picStart.Name = "picStart";
			this.picStart.Size = new System.Drawing.Size(108, 36);
			this.picStart.TabIndex = 74;
			this.picStart.TabStop = false;
			this.picStart.Click += new System.EventHandler(this.btrn_Click);
			// 
			// btnSave1
			// 
			this.btnSave1.BackColor = System.Drawing.Color.RoyalBlue;
			this.btnSave1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnSave1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave1.Font = new System.Drawing.Font(StringResources.GetString(437), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnSave1.ForeColor = System.Drawing.Color.White;
			this.btnSave1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSave1.Location = new System.Drawing.Point(310, 405);
			this.btnSave1.Margin = new System.Windows.Forms.Padding(4);
			this.btnSave1.Name = "btnSave1";
			this.btnSave1.Size = new System.Drawing.Size(101, 34);
			this.btnSave1.TabIndex = 77;
			this.btnSave1.Text = StringResources.GetString(3511);
			this.btnSave1.UseVisualStyleBackColor = false;
			this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
			// 
			// btrn
			// 
			this.btrn.BackColor = System.Drawing.Color.White;
			this.btrn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btrn.Enabled = false;
			this.btrn.FlatAppearance.BorderSize = 0;
			this.btrn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btrn.ForeColor = System.Drawing.Color.White;
			this.btrn.Location = new System.Drawing.Point(192, 403);
			this.btrn.Margin = new System.Windows.Forms.Padding(4);
			this.btrn.Name = "btrn";
			this.btrn.Size = new System.Drawing.Size(109, 38);
			this.btrn.TabIndex = 78;
			this.btrn.UseVisualStyleBackColor = false;
			// 
			// cbFormat
			// 
			this.cbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFormat.Font = new System.Drawing.Font(StringResources.GetString(437), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbFormat.FormattingEnabled = true;
			this.cbFormat.Items.AddRange(new object[] {
				StringResources.GetString(3528),
				StringResources.GetString(3583),
				StringResources.GetString(3652),
				StringResources.GetString(3721),
				StringResources.GetString(3790),
				StringResources.GetString(3877),
				StringResources.GetString(3922),
				StringResources.GetString(3979),
				StringResources.GetString(4048),
				StringResources.GetString(4117)});
			this.cbFormat.Location = new System.Drawing.Point(226, 272);
			this.cbFormat.Name = "cbFormat";
			this.cbFormat.Size = new System.Drawing.Size(270, 21);
			this.cbFormat.TabIndex = 84;
			this.cbFormat.SelectedIndexChanged += new System.EventHandler(this.cbFormat_SelectedIndexChanged);
			// 
			// btnCancelSaving
			// 
			this.btnCancelSaving.BackColor = System.Drawing.Color.RoyalBlue;
			this.btnCancelSaving.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
			this.btnCancelSaving.FlatAppearance.BorderSize = 0;
			this.btnCancelSaving.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancelSaving.Font = new System.Drawing.Font(StringResources.GetString(437), 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCancelSaving.ForeColor = System.Drawing.Color.White;
			this.btnCancelSaving.Location = new System.Drawing.Point(523, 327);
			this.btnCancelSaving.Name = "btnCancelSaving";
			this.btnCancelSaving.Size = new System.Drawing.Size(108, 37);
			this.btnCancelSaving.TabIndex = 85;
			this.btnCancelSaving.Text = "C&ancel";
			this.btnCancelSaving.UseVisualStyleBackColor = false;
			this.btnCancelSaving.Visible = false;
			this.btnCancelSaving.Click += new System.EventHandler(this.btnCancelSaving_Click);
			// 
			// cbFileFormat
			// 
			this.cbFileFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFileFormat.Font = new System.Drawing.Font(StringResources.GetString(437), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cbFileFormat.FormattingEnabled = true;
			this.cbFileFormat.Items.AddRange(new object[] {
				StringResources.GetString(4192),
				StringResources.GetString(4199),
				StringResources.GetString(4206),
				StringResources.GetString(4213),
				StringResources.GetString(4222),
				StringResources.GetString(4229),
				StringResources.GetString(4238),
				StringResources.GetString(4247)});
			this.cbFileFormat.Location = new System.Drawing.Point(226, 171);
			this.cbFileFormat.Name = "cbFileFormat";
			this.cbFileFormat.Size = new System.Drawing.Size(93, 22);
			this.cbFileFormat.TabIndex = 86;
			this.cbFileFormat.SelectedIndexChanged += new System.EventHandler(this.cbFileFormat_SelectedIndexChanged);
			// 
			// frmMainControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(666, 460);
			this.Controls.Add(this.cbFileFormat);
			this.Controls.Add(this.btnCancelSaving);
			this.Controls.Add(this.cbFormat);
			this.Controls.Add(this.btrn);
			this.Controls.Add(this.btnSave1);
			this.Controls.Add(this.picStart);
			this.Controls.Add(this.picHelp);
			this.Controls.Add(this.picExit);
			this.Controls.Add(this.picAbout);
			this.Controls.Add(this.picBuy);
			this.Controls.Add(this.btnSaveOutput);
			this.Controls.Add(this.btnOpen1);
			this.Controls.Add(this.dgInbFiles);
			this.Controls.Add(this.txtOut);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.gpBtnSave);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.pBar);
			this.Controls.Add(this.txtInb);
			this.Controls.Add(this.lblFilesFound);
			this.Controls.Add(this.lblStrProg1);
			this.Controls.Add(this.btnOpen);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "frmMainControl";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "byteCode=" + "125,111,143,125,106,120,100";
			this.Load += new System.EventHandler(this.frmMainControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgInbFiles)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnOpen1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.btnSaveOutput)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBuy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAbout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStart)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private delegate void ResetUiDelegate();
		private delegate void StatusTextDelegate(int Total);
		private delegate void ProgressDelegate(int Total);
	}
}
