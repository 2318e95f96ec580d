/*
 * Collects a data package name and type, and on confirmation creates a folder for the package
 * under the configured work directory, holding a DSN.ini copied from a template and stamped with
 * name, creation time, state and creator. Loading and confirming both first ask the native client
 * whether a login is active, and a nonzero code is shown as the error library's message. The
 * option file and template paths come from UGII_USER_DIR and are fixed once in the constructor.
 * The work directory is reread from the option file on each confirmation.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using SEToolkitINI;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace NewDSN
{
    public partial class FormNewDSN : System.Windows.Forms.Form
    {
        ClassLinkINI myInstanceINI;
        /// <summary>
        /// Both paths are absolute only if UGII_USER_DIR is set; a missing variable concatenates as
        /// empty, leaving a path such as \config\SIPM_Option.ini.
        /// </summary>
        string strINIFile, strDSNFile;

        public FormNewDSN()
        {
            Load += FormNewDSN_Load;

            myInstanceINI = new ClassLinkINI();
            strINIFile = Environment.GetEnvironmentVariable("UGII_USER_DIR") + @"\config\SIPM_Option.ini";
            strDSNFile = Environment.GetEnvironmentVariable("UGII_USER_DIR") + @"\application\DSN.ini";

            InitializeComponent();
        }

        private void FormNewDSN_Load(object sender, EventArgs e)
        {
            string strTemp;
            
            // A return of 0 counts as logged in; any other code shows its error text and closes
            // the form, so the dialog does not stay open without a session.
            ModuleResDLL.iRet = ModuleResDLL.iWSC_CheckLoginState();
            if (ModuleResDLL.iRet == 0)
            {
                if (File.Exists(strINIFile) == true)
                {
                    // The combo box gets exactly one item, the DSNType value (empty if the key is
                    // missing), and selects it at once, so the drop-down list holds a choice once
                    // loading succeeds.
                    strTemp = myInstanceINI.GetINI("DSNType", "DSNType", "", strINIFile);
                    ComboBoxType.Items.Add(strTemp);
                    ComboBoxType.Text = Conversions.ToString(ComboBoxType.Items[0]);
                }
                else
                {
                    Interaction.MsgBox("SIPM集成配置文件不存在！", MsgBoxStyle.Exclamation, "警告");
                    Close();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Marshal.PtrToStringUni(ModuleResDLL.GetSIPErrorInfo(ModuleResDLL.iRet)));
                Close();
            }
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Creates the package folder under WorkDir and fills DSN.ini from the template. The name
        /// is trimmed and must be a non-blank folder name; it is joined to the path as given.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            string strDSN, strBasePath;
            string strTemp;

            if (Strings.Trim(TextBoxDSN.Text) != "" )
            {
                strDSN = Strings.Trim(TextBoxDSN.Text);
                // WorkDir is read fresh on each click; an empty value fails the Directory.Exists
                // check below and gives the missing work folder warning.
                strBasePath = myInstanceINI.GetINI("WorkDir", "WorkDir", "", strINIFile);
                // Only a single folder name is taken, so the package stays inside WorkDir.
                if (strDSN.Trim('.') == "" || strDSN.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || strDSN.Contains(@"\"))
                    Interaction.MsgBox("数据包名称无效！", MsgBoxStyle.Exclamation, "警告");
                else if (Directory.Exists(strBasePath) == true)
                {
                    // The login state is checked again at confirm time, not only when the form
                    // loads.
                    ModuleResDLL.iRet = ModuleResDLL.iWSC_CheckLoginState();
                    if (ModuleResDLL.iRet == 0)
                    {
                        strTemp = strBasePath + @"\" + strDSN;
                        if (Directory.Exists(strTemp) == false)
                            Directory.CreateDirectory(strTemp);
                        
                        string strNewINIFile = strTemp + @"\DSN.ini";
                        string strLoginINIFile = strBasePath + @"\Login.ini";
                        // An existing DSN.ini is kept, not overwritten, so confirming a name that
                        // already exists reuses its folder and only the five DSN keys below are
                        // rewritten; for example, entering an existing package name resets its
                        // STATE to N and its CTIME to now.
                        if (File.Exists(strNewINIFile) == false)
                        {
                            File.Copy(strDSNFile, strNewINIFile);
                        }

                        // ID is written as empty, CTIME is the current local time in the default
                        // string format, and CREATOR is the User key of Login.ini in the work
                        // directory.
                        myInstanceINI.WriteINI("DSN", "ID", "", strNewINIFile);
                        myInstanceINI.WriteINI("DSN", "NAME", strDSN, strNewINIFile);
                        myInstanceINI.WriteINI("DSN", "CTIME", Conversions.ToString(DateAndTime.Now), strNewINIFile);
                        myInstanceINI.WriteINI("DSN", "STATE", "N", strNewINIFile);
                        myInstanceINI.WriteINI("DSN", "CREATOR", myInstanceINI.GetINI("User", "User", "", strLoginINIFile), strNewINIFile);
                        
                        Interaction.MsgBox("完成！", MsgBoxStyle.Information, "信息");
                        Close();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(Marshal.PtrToStringUni(ModuleResDLL.GetSIPErrorInfo(ModuleResDLL.iRet)));
                    }
                }
                else
                {
                    Interaction.MsgBox("【工作文件夹】不存在！", MsgBoxStyle.Exclamation, "警告");
                }
            }
            else
            {
                Interaction.MsgBox("数据包名称不能为空！", MsgBoxStyle.Exclamation, "警告");
            }
        }
    }
}
