/*
 * Registers this copy of the program against the serial number of the C: volume. On load the form
 * reads that serial, shows it as the client code and tries an existing licence file in
 * data\control; a valid full licence or an unexpired demo licence sets the parent's flags and
 * closes the form at once. Otherwise the user either types a key and presses Enregistrer, or
 * presses Démo, which checks a server, computes the demo key, saves it and uploads the licence
 * file. Keys are slices of an MD5 result built from a fixed prefix, the serial and a number
 * derived from a date.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;
using System.IO;

namespace MineRex {
    public partial class FrmLicence : Form {

        //Variables
        private string HD;
        /// <summary>
        /// ValUser through ValLic are filled by FnLoadLic in the order FnSaveLic writes them;
        /// FnValidateLic compares ValHD and ValLic and recomputes keys from ValYYYYMMDD.
        /// </summary>
        protected string ValUser;
        protected string ValHD;
        protected string ValYYYYMMDD;
        protected string ValLic;
        private string WebLicence;
        /// <summary>
        /// Supplies ACTUALDATEREFERENCE, EncrypterMD5 and the registered and demo flags that this
        /// form sets.
        /// </summary>
        private MainWindow frmParent;

        //Constructeur
        public FrmLicence( MainWindow frmParent) {
            InitializeComponent();
            this.frmParent = frmParent;
        }

        private void BTCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void BTOK_Click(object sender, EventArgs e) {
            FnCheckLicenseBTOK();
        }

        private void BTDemo_Click(object sender, EventArgs e) {
            // Demo activation needs the fixed server address to answer and the per-serial address
            // to fail; a successful fetch of the per-serial address is treated as a demo already
            // registered for this serial.
            if (FnCheckInternet()) {
                if (!FnCheckOnlineFile()) {
                    // The order matters: FnCheckLicenseBTOK saves lic.reg through FnSaveLic, and
                    // FnUploadLic then reads that file to send it.
                    TXTBLicence.Text = FnCalculLicenceDemo(HD, frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"));
                    FnCheckLicenseBTOK();
                    FnUploadLic();
                } else {
                    MessageBox.Show("Le programme a déjà été installé comme version de démonstration sur cette machine.\r\n Veuillez nous contacter : info@licence.example ", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } else {
                MessageBox.Show("Veuillez vérifier votre connexion internet", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected void FnCheckLicenseBTOK() {
            // Compares the typed key with the full-key formula first and then with the demo
            // formula, both using today's date; each match saves the file and closes the form, and
            // a mismatch leaves the form open.
            if (TXTBLicence.Text == FnCalculLicence(HD, frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"))) {
                FnSaveLic();
                frmParent.registered = true;
                MessageBox.Show("Programme enregistré", "Merci", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            } else if (TXTBLicence.Text == FnCalculLicenceDemo(HD, frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"))) {
                FnSaveLic();
                frmParent.registered = false;
                frmParent.demo = true;
                MessageBox.Show("Programme démo enregistré pour 30 jours.", "Merci", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            } else {
                MessageBox.Show("License incorrecte", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected string FnCalculLicence(string h, string YYYYMMDD) {
            string SResult = string.Empty;

            // Hashes the prefix, the HD field and the year squared times month times day, then
            // keeps the eight characters starting at index 2; with month 12 and day 31 this
            // product stays within Int32 for years up to 2402. YYYYMMDD must have at least 8
            // characters or Substring throws.
            SResult = frmParent.EncrypterMD5("MineRex" + HD + (Convert.ToInt32(YYYYMMDD.Substring(0, 4)) * Convert.ToInt32(YYYYMMDD.Substring(0, 4)) * Convert.ToInt32(YYYYMMDD.Substring(4, 2)) * Convert.ToInt32(YYYYMMDD.Substring(6, 2))).ToString()).Substring(2, 8);
            return SResult;
        }

        protected string FnCalculLicenceDemo(string h, string YYYYMMDD) {
            string SResult = String.Empty;

            //"MineRex"
            SResult = frmParent.EncrypterMD5("MineRex" + HD + (Convert.ToInt32(YYYYMMDD.Substring(0, 4)) * Convert.ToInt32(YYYYMMDD.Substring(0, 4)) * Convert.ToInt32(YYYYMMDD.Substring(4, 2)) * Convert.ToInt32(YYYYMMDD.Substring(6, 2))).ToString()).Substring(10, 8);
            return SResult;
        }

        private bool FnCheckOnlineFile() {
            // Returns true only when the request and the reading of the body both succeed; any
            // exception, including the WebException that GetResponse raises on an HTTP error
            // status, returns false.
            try {
                string SResult = "http://client.licence.example/VP-REG/CMICH/" + HD;
                Uri URI = new Uri(SResult);
                System.Net.WebRequest webReq = System.Net.WebRequest.Create(URI);
                System.Net.WebResponse wResp = webReq.GetResponse();
                System.IO.Stream ss = wResp.GetResponseStream();
                System.IO.StreamReader sr = new System.IO.StreamReader(ss);
                WebLicence = sr.ReadToEnd();
                sr.Close();
            } catch (Exception) {
                return false;
            }
            return true;
        }

        private bool FnCheckInternet() {
            // Same request pattern against a fixed address, used only to test whether the server
            // can be reached.
            try {
                string SResult = "http://client.licence.example/VP-REG/CMICH/valid";
                Uri URI = new Uri(SResult);
                System.Net.WebRequest webReq = System.Net.WebRequest.Create(URI);
                System.Net.WebResponse wResp = webReq.GetResponse();
                System.IO.Stream ss = wResp.GetResponseStream();
                System.IO.StreamReader sr = new System.IO.StreamReader(ss);
                WebLicence = sr.ReadToEnd();
                sr.Close();
            } catch (Exception) {

                return false;
            }
            return true;
        }

        void FrmLicence_Load(object sender, EventArgs e) {
            this.TXTBOwner.Text = SystemInformation.UserName.ToString();

            // SERIAL DISK
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
            try {
                disk.Get();
                HD = disk["VolumeSerialNumber"].ToString();
            } catch (Exception) {

            }

            this.TXTBCodeClient.Text = HD;



            // Runs after HD is set, because every key check and the serial comparison depend on
            // it.
            FnValidateLic();
        }

        private void FnUploadLic() {
            // Sends lic.reg to an FTP server with the serial as the file name. On any failure it
            // deletes the local lic.reg and closes the parent window, so a demo registration stays
            // on the machine only when the upload succeeds.
            try {
                System.Net.FtpWebRequest fTPUploadClient = (System.Net.FtpWebRequest)(System.Net.FtpWebRequest.Create("ftp://ftp.licence.example/CMICH/" + HD));
                fTPUploadClient.Method = "STOR"; 
                fTPUploadClient.Credentials = new System.Net.NetworkCredential("USERNAME", "PASSWORD");
                StreamReader SRlic = new StreamReader("data\\control\\lic.reg");
                Byte[] fileContents = System.Text.Encoding.UTF8.GetBytes(SRlic.ReadToEnd());
                SRlic.Close();
                fTPUploadClient.ContentLength = fileContents.Length;
                System.IO.Stream requestStream = fTPUploadClient.GetRequestStream();
                requestStream.Write(fileContents, 0, fileContents.Length);
                requestStream.Close();
                System.Net.FtpWebResponse Response = (System.Net.FtpWebResponse)fTPUploadClient.GetResponse();
                Response.Close();
            } catch (Exception ex) {
                MessageBox.Show("Erreur pendant l'enregistrement, veuillez vérifier votre connexion internet\r\n" + ex.ToString());
                System.IO.FileInfo RemoveLicFileIfError = new FileInfo("data\\control\\lic.reg");
                RemoveLicFileIfError.Delete();
                frmParent.Close();
            }
        }

        /// <summary>
        /// Writes four length-prefixed strings with BinaryWriter: the owner name, the hash of the
        /// serial, today's date as yyyyMMdd and the key. FileMode.Create replaces any earlier file.
        /// Because FnValidateLic recomputes the key from the stored date, a key is tied to the day
        /// it was registered. Write errors are shown and appended to data\errors.log, and the
        /// writer is closed in finally.
        /// </summary>
        protected void FnSaveLic() {
            FileStream LicSaveFile = new FileStream("data\\control\\lic.reg", FileMode.Create);
            BinaryWriter LicSaveWriter = new BinaryWriter(LicSaveFile);
            try {
                LicSaveWriter.Write(this.TXTBOwner.Text);
                LicSaveWriter.Write(frmParent.EncrypterMD5(HD));
                LicSaveWriter.Write(frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"));
                LicSaveWriter.Write(this.TXTBLicence.Text);
            } catch (Exception ex) {
                MessageBox.Show("Erreur lors de l'écriture des données de license\r\n" + ex.ToString(), "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                try {
                    StreamWriter w = File.AppendText("data\\errors.log");
                    w.WriteLine("*******************************************************************************************************************************");
                    w.WriteLine(frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"));
                    w.WriteLine(ex.ToString());
                    w.Close();
                } catch (Exception esx) {
                    MessageBox.Show("Erreur pendant l'ecriture du log d'erreur\r\n" + esx.Message, "Erreur", MessageBoxButtons.OK);
                }
            } finally {
                LicSaveWriter.Close();
            }
        }

        /// <summary>
        /// Returns 0 on success and 1 when a read fails, for example on a truncated file; the Val
        /// fields may then be only partly filled. Opening the stream sits outside the try block, so
        /// a missing or locked file throws to the caller, which is why FnValidateLic checks that
        /// the file exists first.
        /// </summary>
        protected int FnLoadLic() {
            int Result = 0;
            FileStream LicLoadFile = new FileStream("data\\control\\lic.reg", FileMode.Open);
            BinaryReader LicLoadReader = new BinaryReader(LicLoadFile);
            try {
                ValUser = LicLoadReader.ReadString();
                ValHD = LicLoadReader.ReadString();
                ValYYYYMMDD = LicLoadReader.ReadString();
                ValLic = LicLoadReader.ReadString();
            } catch (Exception ex) {
                MessageBox.Show("Erreur lors de la lecture des données de license", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Result = 1;
                try {
                    StreamWriter w = File.AppendText(".\\data\\errors.log");
                    w.WriteLine("*******************************************************************************************************************************");
                    w.WriteLine(frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd"));
                    w.WriteLine(ex.ToString());
                    w.Close();
                } catch (Exception esx) {
                    MessageBox.Show("Erreur pendant l'ecriture du log d'erreur\r\n" + esx.Message, "Erreur", MessageBoxButtons.OK);
                }
            } finally {
                LicLoadReader.Close();
            }
            return Result;
        }

        /// <summary>
        /// The checks run in order: the file exists, it reads cleanly, the stored serial hash
        /// matches this machine, and the key matches the full formula or else the demo formula.
        /// Only a full key or an unexpired demo closes the form. Every other case leaves the form
        /// open for manual entry, and a missing file shows no message.
        /// </summary>
        protected void FnValidateLic() {
            FileInfo LicExists = new FileInfo("data\\control\\lic.reg");
            if (LicExists.Exists) {
                if (FnLoadLic() == 0) {
                    if (frmParent.EncrypterMD5(HD) == ValHD) {
                        if (ValLic == FnCalculLicence(HD, ValYYYYMMDD)) {
                            frmParent.demo = false;
                            frmParent.registered = true;
                            this.Close();
                        } else if (ValLic == FnCalculLicenceDemo(HD, ValYYYYMMDD)) {
                            // Formatting to yyyyMMdd and parsing back drops the time of day, so
                            // only calendar days are compared.
                            String ACTUALDATE = frmParent.ACTUALDATEREFERENCE.ToString("yyyyMMdd");
                            System.DateTime ACTUALDATEDT = new DateTime(Convert.ToInt32(ACTUALDATE.Substring(0, 4)), Convert.ToInt32(ACTUALDATE.Substring(4, 2)), Convert.ToInt32(ACTUALDATE.Substring(6, 2)));
                            System.DateTime LICDATE = new DateTime(Convert.ToInt32(ValYYYYMMDD.Substring(0, 4)), Convert.ToInt32(ValYYYYMMDD.Substring(4, 2)), Convert.ToInt32(ValYYYYMMDD.Substring(6, 2)));
                            // The demo runs through the stored day plus 21: CompareTo is greater
                            // than 0 only once today is later than that day. For example, if the
                            // stored day is D, day D+21 still passes and day D+22 expires.
                            LICDATE = LICDATE.AddDays(21);
                            if (ACTUALDATEDT.CompareTo(LICDATE) > 0) {
                                frmParent.demo = false;
                                frmParent.registered = false;
                                MessageBox.Show("License DEMO expirée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            } else {
                                frmParent.registered = false;
                                frmParent.demo = true;
                                this.Close();
                            }
                        } else {
                            MessageBox.Show("Licence incorrecte : licence incohérente : " + HD + " " + ValYYYYMMDD, "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    } else {
                        MessageBox.Show("Licence incorrecte : code client différent du pc", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void LinkSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Process.Start opens the link text with the system's default handler, so changing the
            // label text changes the target.
            Process.Start(this.LinkSite.Text);
        }

        private void LBLFaq_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start("http://www.licence.example/?page_id=97");
        }

        private void LinkMail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Process.Start("mailto:" + this.LinkMail.Text);
        }

        private void BTBuy_Click(object sender, EventArgs e) {
            frmParent.FnOpenPdf("MineRex.pdf");
        }
    }
}
