/*
 * Loads the viewer's settings into GlobalVar tables and sends camera control requests over HTTP.
 * The settings come from three INI files in the user's local application-data folder and from a
 * resource text of per-camera-type CGI templates; the sequence list is also written back. For each
 * picture box, DrawImageAsync picks an MJPEG or RTSP reader and runs it on a worker task. Each
 * decoded frame lands in PicBoxBmp and is handed to MakeEffectedPictureAsync, which crops for
 * zoom, letterboxes, applies brightness and contrast, overlays statistics and swaps the result
 * into the form's PictureBox. Readers stop when a newer request for the same box raises
 * latestThreadId, when the form's ApplicationAbortFlag is set, or on a stream error, and restart
 * when the box crosses the 640x480 size class while a second CGI is configured. Picture box
 * numbers passed in are 1-based, while every per-box array here is indexed from 0.
 */
namespace ElveLia
{
    using Angel.VideoConverter;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    /// <summary>
    /// Holds per-picture-box reader and render state for the form given to the constructor. The
    /// form's counters (cFrameCount, cRecvBytes, cFrameCount2 and others) are filled by the readers
    /// and renderers here and turned into rates by CaliculateFpsAsync.
    /// </summary>
    public class FormMainProc
    {
        /// <summary>
        /// Directory holding ElveLia.ini, custom_button.ini and CamList.ini, computed once in the
        /// constructor.
        /// </summary>
        private string iniPath;
        private IniFile iniSub;
        private IniFile iniSubCB;
        private IniFile iniSubCamList;
        /// <summary>
        /// Used only to decode the Base64 camera passwords read in LoadIniCamList.
        /// </summary>
        private Crypto CryptoSub;

        // Form_MainのDesigner側で宣言するとどこでつまるか分からなかったのでsubへ移動
        internal Bitmap[] PicBoxBmp = new Bitmap[GlobalVar.PicBoxMaxMax];
        /// <summary>
        /// Last thumbnail drawn for each box, reused by MakeEffectedPictureAsync when the 200 ms
        /// thumbnail refresh interval has not yet passed.
        /// </summary>
        internal Bitmap[] PicBoxBmpThumbN = new Bitmap[GlobalVar.PicBoxMaxMax];

        // スレッドチェック用
        private FormMain FM;

        /// <summary>
        /// Newest request ID per box. A reader started with ID n keeps running only while
        /// latestThreadId for its box is not greater than n, so storing a larger number here stops
        /// it at its next check.
        /// </summary>
        private long[] latestThreadId = new long[GlobalVar.PicBoxMaxMax];
        /// <summary>
        /// Increases once per DrawImageAsync call across all boxes, so every request gets a larger
        /// ID than any earlier one.
        /// </summary>
        private long threadIdCount = 0;

        // 描画処理用スレッドカウンタ
        private int[] countEffectRunning = new int[GlobalVar.PicBoxMaxMax];

        // サムネイル描画頻度制限用
        private DateTime[] lastThumbTime = new DateTime[GlobalVar.PicBoxMaxMax];

        // Cgi状態
        private string[] lastCgiSize = new string[GlobalVar.PicBoxMaxMax];

        // MakeEffectedPictureメソッド呼出回数 Delay判断用
        private int[] countMEPCall = new int[GlobalVar.PicBoxMaxMax];
        /// <summary>
        /// Together with countMEPCall, compares render requests against finished renders to give
        /// the draw delay rate shown in the statistics overlay.
        /// </summary>
        private int[] countMEPFinish = new int[GlobalVar.PicBoxMaxMax];

        // コンストラクタ
        public FormMainProc(FormMain f)
        {
            // FM must be set before any other method runs, because nearly all of them read picture
            // boxes, counters and flags from it.
            FM = f;
            CryptoSub = new Crypto(237);
            iniPath = Application.LocalUserAppDataPath;
            // GetDirectoryName drops the last folder of LocalUserAppDataPath, which on WinForms is
            // the product-version folder, so the INI files sit one level higher and the same files
            // are read whatever the version folder is.
            iniPath = Path.GetDirectoryName(iniPath);
            iniSub = new IniFile(iniPath + "\\ElveLia.ini");
            iniSubCB = new IniFile(iniPath + "\\custom_button.ini");
            iniSubCamList = new IniFile(iniPath + "\\CamList.ini");
        }

        // 設定：シーケンス情報取込
        internal void LoadIniSeq()
        {
            // Clears every slot first so slots missing from SEQLIST end with index and seconds of
            // 0, which WriteIniSeq treats as unused.
            int i;
            for (i = 0; i < GlobalVar.MultiWindowMax; i++)
            {
                GlobalVar.SeqList[i].MultiWindowIndex = 0;
                GlobalVar.SeqList[i].SeqSec = 0;
            }

            string[] sa;
            // SEQLIST holds comma-separated "windowIndex:seconds" pairs. Split always returns at
            // least one element, so an empty setting gives one empty entry that has no colon and
            // is skipped.
            sa = iniSub["GENERAL", "SEQLIST"].Split(',');
            if (sa.Length != 0)
            {
                for (i = 0; i < sa.Length; i++)
                {
                    // Entries fill SeqList by their position in the string, not by the window
                    // index they carry. For "2:10,5:30", SeqList[0] becomes index 2 for 10 seconds
                    // and SeqList[1] index 5 for 30 seconds. A number that fails to parse leaves
                    // the 0 set above.
                    string[] sa2 = sa[i].Split(':');
                    if (sa2.Length > 1)
                    {
                        if (Int32.TryParse(sa2[0], out int n))
                        {
                            GlobalVar.SeqList[i].MultiWindowIndex = n;
                        }
                        if (Int32.TryParse(sa2[1], out n))
                        {
                            GlobalVar.SeqList[i].SeqSec = n;
                        }
                    }
                }
            }
        }

        // カメラ種別ごとのCGI一覧取込（[種別] の下に StCamTypeList のフィールド名=CGI）
        internal void LoadCamTypeList()
        {
            // Stays -1 until the first "[type]" header, so key lines before any header are
            // ignored.
            int index = -1;
            foreach (string rawLine in Properties.Resources.camTypeList.Split('\n'))
            {
                string line = rawLine.Trim();
                // Lines are trimmed first, so indented comments and Windows line endings left
                // after splitting on '\n' are handled too.
                if (line.Length == 0 || line.StartsWith(";"))
                {
                    continue;
                }
                // Each header starts the next CamTypeList entry in file order and stores the
                // bracketed text as its CamType, which GetCGi later matches exactly.
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    index++;
                    GlobalVar.CamTypeList[index].CamType = line.Substring(1, line.Length - 2);
                    continue;
                }
                // Only the first '=' splits the line, so a CGI value may itself contain '='
                // characters. The key must name a public field of StCamTypeList; keys with no such
                // field are skipped silently.
                int eq = line.IndexOf('=');
                FieldInfo fi = eq > 0 ? typeof(StCamTypeList).GetField(line.Substring(0, eq).Trim()) : null;
                if (index >= 0 && fi != null)
                {
                    // The entry is boxed, set through reflection and copied back. If StCamTypeList
                    // is a struct, SetValue on the array element directly would only change a
                    // temporary copy.
                    object camType = GlobalVar.CamTypeList[index];
                    fi.SetValue(camType, line.Substring(eq + 1).Trim());
                    GlobalVar.CamTypeList[index] = (StCamTypeList)camType;
                }
            }
        }

        // 設定：ユーザーボタン情報取込
        internal void LoadIniCustomButton()
        {
            // 設定情報取込
            for (int i = 0; i < GlobalVar.CustomButtonMax; i++)
            {
                // Sections are BUTTON1, BUTTON2 and so on, one-based, while the arrays are indexed
                // from 0.
                var sp = "BUTTON" + (i + 1).ToString();
                var s = iniSubCB[sp, "TEXT"];
                // Only buttons with non-empty TEXT are loaded and made visible. Buttons without
                // text are left exactly as they were; nothing here hides them.
                if (s.Length > 0)
                {
                    GlobalVar.CustomButton[i].Text = s;
                    FM.buttonsCustom[i].Text = s;
                    FM.buttonsCustom[i].Visible = true;
                    // TryParse sets its result to 0 when the text is missing or not a number, so
                    // such a button gets a position or size of 0.
                    Single.TryParse(iniSubCB[sp, "LEFT"], out GlobalVar.CustomButton[i].Left);
                    Single.TryParse(iniSubCB[sp, "TOP"], out GlobalVar.CustomButton[i].Top);
                    Single.TryParse(iniSubCB[sp, "WIDTH"], out GlobalVar.CustomButton[i].Width);
                    Single.TryParse(iniSubCB[sp, "HEIGHT"], out GlobalVar.CustomButton[i].Height);
                    GlobalVar.CustomButton[i].CamID = iniSubCB[sp, "CAMID"];
                    GlobalVar.CustomButton[i].ActionCGI = iniSubCB[sp, "ACTIONCGI"];
                    GlobalVar.CustomButton[i].CGIUser = iniSubCB[sp, "CGIUSER"];
                    GlobalVar.CustomButton[i].CGIPass = iniSubCB[sp, "CGIPASS"];
                    GlobalVar.CustomButton[i].ActionWSH = iniSubCB[sp, "ACTIONWSH"];
                }
            }
        }

        // 設定：カメラ一覧情報取込
        internal void LoadIniMultiWindow()
        {
            // 設定情報取込
            // 通常
            for (int i = 0; i < GlobalVar.MultiWindowMax; i++)
            {
                string[] sa;
                // Each MULTIWINDOWn entry has the form "type,cameraList,name[,effects]". Fewer
                // than three fields marks the layout as empty.
                sa = iniSub["MULTIWINDOW", "MULTIWINDOW" + i].Split(',');

                // All effects are zeroed before parsing, so a picture box not named in the effects
                // text ends with no brightness, contrast or zoom.
                for (int j = 0; j < GlobalVar.PicBoxMaxMax; j++)
                {
                    GlobalVar.MultiWindowList[i].ImageEffect[j].Brightness = 0;
                    GlobalVar.MultiWindowList[i].ImageEffect[j].Contrast = 0;
                    GlobalVar.MultiWindowList[i].ImageEffect[j].ZoomMagnification = 0;
                    GlobalVar.MultiWindowList[i].ImageEffect[j].ZoomBaseX = 0;
                    GlobalVar.MultiWindowList[i].ImageEffect[j].ZoomBaseY = 0;
                }

                if (sa.Length > 2)
                {
                    GlobalVar.MultiWindowList[i].MultiWindowType = sa[0];
                    GlobalVar.MultiWindowList[i].CameraList = sa[1];
                    GlobalVar.MultiWindowList[i].Name = sa[2];

                    // 画像効果データ設定
                    if (sa.Length > 3)
                    {
                        // The effects field holds one colon-separated group per picture box, each
                        // group "&"-separated key=value pairs. For "PIC=2&BR=10&ZM=0.5", box 2
                        // gets brightness 10 and zoom magnification 0.5.
                        string[] spa = sa[3].Split(':');
                        if (spa.Length != 0)
                        {
                            foreach (string imageEffect in spa)
                            {
                                // Reset for each group. Pairs that come before PIC in a group find
                                // a negative index and are dropped, so PIC must lead each group.
                                int picBoxIndex = -1;

                                string[] effectItems = imageEffect.Split('&');
                                if (effectItems.Length != 0)
                                {
                                    foreach (string effectItem in effectItems)
                                    {
                                        string[] sp = effectItem.Split('=');
                                        if (sp.Length > 1)
                                        {
                                            string effectType = sp[0];
                                            string effectValue = sp[1];

                                            if (effectType == "PIC" && int.TryParse(effectValue, out int n))
                                            {
                                                picBoxIndex = n;
                                            }
                                            // An empty value counts as 0, so "BR=" sets brightness
                                            // to 0 rather than leaving the zeroed default
                                            // unparsed.
                                            if (effectValue == "")
                                            {
                                                effectValue = "0";
                                            }
                                            if (picBoxIndex >= 0)
                                            {
                                                if (effectType == "BR")
                                                {
                                                    if (Int32.TryParse(effectValue, out n))
                                                    {
                                                        GlobalVar.MultiWindowList[i].ImageEffect[picBoxIndex].Brightness = n;
                                                    }
                                                }
                                                else if (effectType == "CT")
                                                {
                                                    if (Int32.TryParse(effectValue, out n))
                                                    {
                                                        GlobalVar.MultiWindowList[i].ImageEffect[picBoxIndex].Contrast = n;
                                                    }
                                                }
                                                else if (effectType == "ZM")
                                                {
                                                    if (Single.TryParse(effectValue, out float mag))
                                                    {
                                                        GlobalVar.MultiWindowList[i].ImageEffect[picBoxIndex].ZoomMagnification = mag;
                                                    }
                                                }
                                                else if (effectType == "ZX")
                                                {
                                                    if (Single.TryParse(effectValue, out float baseX))
                                                    {
                                                        GlobalVar.MultiWindowList[i].ImageEffect[picBoxIndex].ZoomBaseX = baseX;
                                                    }
                                                    if (i == 8)
                                                    {
                                                        System.Console.WriteLine(baseX.ToString());
                                                    }
                                                }
                                                else if (effectType == "ZY")
                                                {
                                                    if (Single.TryParse(effectValue, out float baseY))
                                                    {
                                                        GlobalVar.MultiWindowList[i].ImageEffect[picBoxIndex].ZoomBaseY = baseY;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Name is not cleared here, so an unconfigured window keeps whatever name it
                    // had before.
                    GlobalVar.MultiWindowList[i].MultiWindowType = "";
                    GlobalVar.MultiWindowList[i].CameraList = "";

                    // Uses the array's own length rather than PicBoxMaxMax, resetting every effect
                    // slot of an unconfigured window.
                    for (int j = 0; j < GlobalVar.MultiWindowList[i].ImageEffect.Length; j++)
                    {
                        GlobalVar.MultiWindowList[i].ImageEffect[j].Brightness = 0;
                        GlobalVar.MultiWindowList[i].ImageEffect[j].Contrast = 0;
                        GlobalVar.MultiWindowList[i].ImageEffect[j].ZoomMagnification = 0;
                        GlobalVar.MultiWindowList[i].ImageEffect[j].ZoomBaseX = 0;
                        GlobalVar.MultiWindowList[i].ImageEffect[j].ZoomBaseY = 0;
                    }
                }
            }

            // A second pass reads free layouts, MULTIWINDOWFREEn =
            // "camAmount,layoutMode,backColor,cams", where cams is colon-separated groups of
            // "&"-separated PIC, X, Y, W and H pairs.
            for (int roop1 = 0; roop1 < GlobalVar.MultiWindowMax; roop1++)
            {
                string[] sa;
                sa = iniSub["MULTIWINDOW", "MULTIWINDOWFREE" + roop1].Split(',');
                if (sa.Length >= 4)
                {
                    int camAmount = 0;
                    // A non-numeric amount gives 0 because TryParse clears its output on failure.
                    Int32.TryParse(sa[0], out camAmount);

                    GlobalVar.MultiWindowFree[roop1].CamAmount = camAmount;
                    GlobalVar.MultiWindowFree[roop1].LayoutMode = sa[1];
                    GlobalVar.MultiWindowFree[roop1].BackColor = sa[2];

                    string[] sa2 = sa[3].Split(':');

                    if (sa2.Length != 0)
                    {
                        for (int roop2 = 0; roop2 < sa2.Length; roop2++)
                        {
                            string[] sa3 = sa2[roop2].Split('&');
                            // Reset per group, so X, Y, W or H given before PIC in a group land on
                            // FreeCam[0].
                            int cameraNumber = 0;

                            // Groups beyond the current PicBoxMax are skipped, so only as many
                            // camera positions as visible boxes are read.
                            if (sa3.Length != 0 && roop2 < GlobalVar.PicBoxMax)
                            {
                                for (int roop3 = 0; roop3 < sa3.Length; roop3++)
                                {
                                    string[] sa4 = sa3[roop3].Split('=');
                                    if (sa4.Length >= 2)
                                    {
                                        string parameterName = sa4[0];
                                        string parameterValueString = sa4[1];
                                        float parameterValue = 0f;
                                        // Every value is parsed as a float up front; a value that
                                        // fails to parse stores 0 for X, Y, W or H.
                                        float.TryParse(parameterValueString, out parameterValue);
                                        if (parameterName == "PIC") { int.TryParse(parameterValueString, out cameraNumber); }

                                        if (parameterName == "X") { GlobalVar.MultiWindowFree[roop1].FreeCam[cameraNumber].X = parameterValue; }
                                        if (parameterName == "Y") { GlobalVar.MultiWindowFree[roop1].FreeCam[cameraNumber].Y = parameterValue; }
                                        if (parameterName == "W") { GlobalVar.MultiWindowFree[roop1].FreeCam[cameraNumber].W = parameterValue; }
                                        if (parameterName == "H") { GlobalVar.MultiWindowFree[roop1].FreeCam[cameraNumber].H = parameterValue; }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }



        // 設定：カメラ一覧情報取込
        internal void LoadIniCamList()
        {
            // カメラ一覧設定情報取込
            for (int i = 1; i <= GlobalVar.CamMaxMax; i++)
            {
                // Cameras are numbered from 1 to CamMaxMax inclusive, leaving CamList[0] unused;
                // elsewhere a CamID of 0 means no camera.
                string s;
                s = iniSubCamList["GENERAL", "CAM" + i];
                // CAMn holds "&"-separated KEY=VALUE pairs with upper-case keys. Keys not listed
                // below are ignored, and a key that is absent leaves the field with its earlier
                // value.
                string[] sa = s.Split('&');
                if (sa.Length != 0)
                {
                    for (int j = 0; j < sa.Length; j++)
                    {
                        string key;
                        string[] pair = sa[j].Split('=');
                        if (pair.Length > 1)
                        {
                            key = pair[0];
                            s = pair[1];
                            if (key == "CAMTYPE")
                            {
                                GlobalVar.CamList[i].CamType = s;
                            }
                            if (key == "URL")
                            {
                                GlobalVar.CamList[i].URL = s;
                            }
                            if (key == "PORT")
                            {
                                GlobalVar.CamList[i].Port = s;
                            }
                            if (key == "RES")
                            {
                                GlobalVar.CamList[i].Res = s;
                            }
                            if (key == "RES2")
                            {
                                GlobalVar.CamList[i].Res2 = s;
                            }
                            if (key == "FPS")
                            {
                                GlobalVar.CamList[i].Fps = s;
                            }
                            if (key == "FPS2")
                            {
                                GlobalVar.CamList[i].Fps2 = s;
                            }
                            if (key == "STREAM")
                            {
                                GlobalVar.CamList[i].Stream = s;
                            }
                            if (key == "STREAM2")
                            {
                                GlobalVar.CamList[i].Stream2 = s;
                            }
                            if (key == "CODEC")
                            {
                                GlobalVar.CamList[i].Codec = s;
                            }
                            if (key == "CODEC2")
                            {
                                GlobalVar.CamList[i].Codec2 = s;
                            }
                            if (key == "RTSP")
                            {
                                GlobalVar.CamList[i].Rtsp = s;
                            }
                            if (key == "PORTRTSP")
                            {
                                GlobalVar.CamList[i].PortRtsp = s;
                            }
                            if (key == "USER")
                            {
                                GlobalVar.CamList[i].User = s;
                            }
                        }
                    }
                }

                // カメラタイトル取込
                s = iniSubCamList["GENERAL", "CAM" + i + "TITLE"];
                // Title, password and both CGI paths are read from separate keys named CAMnTITLE,
                // CAMnPASS, CAMnCGI and CAMnCGI2 and are assigned even when empty.
                GlobalVar.CamList[i].Title = s;

                // カメラパスワード取込
                s = iniSubCamList["GENERAL", "CAM" + i + "PASS"];
                // Passwords are stored encrypted as Base64 and decrypted once here, so CamList
                // holds the plain password used for HTTP and RTSP credentials.
                GlobalVar.CamList[i].Pass = CryptoSub.DecryptFromBase64(s);

                // CGI取込
                s = iniSubCamList["GENERAL", "CAM" + i + "CGI"];
                GlobalVar.CamList[i].CGI = s;
                s = iniSubCamList["GENERAL", "CAM" + i + "CGI2"];
                GlobalVar.CamList[i].CGI2 = s;
            }
        }

        // 設定保存：シーケンス情報
        internal void WriteIniSeq()
        {
            // Only slots with a positive duration are written, which compacts the list. With
            // SeqList[0] = 2 for 10 s, [1] empty and [2] = 5 for 30 s, the result is "2:10,5:30",
            // and LoadIniSeq reads those back into slots 0 and 1.
            string s = "";
            for (int i = 0; i < GlobalVar.MultiWindowMax; i++)
            {
                if (GlobalVar.SeqList[i].SeqSec > 0)
                {
                    s += GlobalVar.SeqList[i].MultiWindowIndex + ":" + GlobalVar.SeqList[i].SeqSec + ",";
                }
            }
            // Drops the trailing comma left after the last pair; when nothing qualifies, an empty
            // string is stored.
            if (s.Length > 0 && s.Substring(s.Length - 1, 1) == ",")
            {
                s = s.Substring(0, s.Length - 1);
            }
            iniSub["GENERAL", "SEQLIST"] = s;
        }

        // CGI文字列組み立て
        internal string GetCGi(string camType, string command)
        {
            // Finds the first CamTypeList entry whose CamType matches exactly and reads the field
            // named by command through reflection. An unknown type or command returns an empty
            // string; a known field never set in the resource returns null.
            string retCGI;

            for (int i = 0; i < GlobalVar.CamTypeList.Length; i++)
            {
                if (GlobalVar.CamTypeList[i].CamType == camType)
                {
                    FieldInfo fi = GlobalVar.CamTypeList[i].GetType().GetField(command);
                    if (fi != null)
                    {
                        retCGI = (string)fi.GetValue(GlobalVar.CamTypeList[i]);
                    }
                    else
                    {
                        retCGI = "";
                    }
                    return retCGI;
                }
            }
            return "";
        }

        // パン、ティルト、ズームでの使用（非同期）
        internal void SendCgiAsync(int CamID, string Command, string Num = "", int X = 0, int Y = 0, int SX = 0, int SY = 0, int EX = 0, int EY = 0)
        {
            // Default zoom value for the <Z> placeholder; only the Axis area zoom below changes
            // it.
            int Z = 100;

            string camType = GlobalVar.CamList[CamID].CamType;
            string stream = GlobalVar.CamList[CamID].Stream;
            // An empty stream setting becomes "1" for the <STR> placeholder.
            if (stream == "") { stream = "1"; }
            string strCGI = GetCGi(camType, Command);
            // Checks null as well as empty because GetCGi can return null for a field that the
            // camera-type resource never set.
            if (strCGI == "" || strCGI == null)
            {
                System.Console.WriteLine("can't find cgi for " + Command);
                return;
            }

            // カメラ別カスタム設定
            if (camType == "Canon")
            {
                if (Command == "PtzClickCenter")
                {
                    // Canon click-to-centre takes offsets as a percentage from the centre of a
                    // 640x480 frame. A click at (480, 120) becomes X = (480-320)*100/320 = 50 and
                    // Y = (120-240)*100/240 = -50.
                    X = (X - 320) * 100 / 320;
                    Y = (Y - 240) * 100 / 240;
                }
            }
            else if (camType == "SONY")
            {
                if (Command == "PtzClickCenter")
                {
                    // For SONY, EX and EY become the width and height of the selected area instead
                    // of its end corner; SX and SY keep the start corner.
                    EX = EX - SX;
                    EY = EY - SY;
                }
            }
            else if (camType == "Axis")
            {
                // AXIS V5925LEはエリアズーム未ショート
                if (Command == "PtzAreaZoom")
                {
                    // For Axis, the zoom is 64000 divided by the selected width. A selection
                    // narrower than one pixel of the 640x480 frame counts as one pixel wide.
                    Z = 64000 / Math.Max(1, Math.Abs(SX - EX)); // 640*0.9*100
                }
            }

            // Every placeholder is substituted even when the template lacks it, so templates may
            // use any subset of them.
            strCGI = strCGI.Replace("<STR>", stream);
            strCGI = strCGI.Replace("<NUM>", Num);
            strCGI = strCGI.Replace("<X>", X.ToString());
            strCGI = strCGI.Replace("<Y>", Y.ToString());
            strCGI = strCGI.Replace("<Z>", Z.ToString());
            strCGI = strCGI.Replace("<SX>", SX.ToString());
            strCGI = strCGI.Replace("<SY>", SY.ToString());
            strCGI = strCGI.Replace("<EX>", EX.ToString());
            strCGI = strCGI.Replace("<EY>", EY.ToString());

            Console.WriteLine(Command + " cgi=" + strCGI);

            // A template containing a comma is sent as a POST: the text before the first comma is
            // the path and the next part is the body, sent as UTF-8. Without a comma it is a GET,
            // and <COMMA> turns into a literal comma afterwards, which lets GET URLs carry commas
            // without being split.
            string strMethod = "";
            string[] cgiParts = strCGI.Split(',');
            if (cgiParts.Length >= 2)
            {
                strMethod = "POST";
                strCGI = cgiParts[0];
            }
            else
            {
                strMethod = "GET";
                strCGI = strCGI.Replace("<COMMA>", ",");
            }

            string cgiSource = "http://" + GlobalVar.CamList[CamID].URL + ":" + GlobalVar.CamList[CamID].Port + "/" + strCGI;

            MyWebClient wc = new MyWebClient();
            wc.Proxy = null;
            wc.UploadDataCompleted += new UploadDataCompletedEventHandler(SendCgiCompleteUpload);
            wc.DownloadDataCompleted += new DownloadDataCompletedEventHandler(SendCgiCompleteDownload);

            // Registering the same credentials for both Digest and Basic lets the client answer
            // whichever challenge the camera sends.
            CredentialCache cr = new CredentialCache();
            // The outer try catches a malformed URI, for example an empty host, which throws from
            // new Uri; the request is then never started and only logged.
            try
            {
                cr.Add(new Uri(cgiSource), "Digest", new NetworkCredential(GlobalVar.CamList[CamID].User, GlobalVar.CamList[CamID].Pass));
                cr.Add(new Uri(cgiSource), "Basic", new NetworkCredential(GlobalVar.CamList[CamID].User, GlobalVar.CamList[CamID].Pass));
                wc.Credentials = cr;
                wc.Timeout = 2000;

                try
                {
                    Uri cgiSourceUri = new Uri(cgiSource);
                    if (strMethod == "GET")
                    {
                        wc.DownloadDataAsync(cgiSourceUri);
                    }
                    else
                    {
                        string postData = cgiParts[1];
                        byte[] bytes = Encoding.UTF8.GetBytes(postData);
                        wc.UploadDataAsync(cgiSourceUri, bytes);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            wc.Dispose();
        }

        // ユーザーボタンでの使用（非同期）
        internal void SendCustomCgiAsync(string strCGI, int CamID, string User, string Pass, int selectedCamID)
        {
            // <CAM> is replaced with the camera's host and port. A button with CamID 0 uses the
            // currently selected camera when one is selected.
            if (strCGI.IndexOf("<CAM>") > 0)
            {
                if (CamID == 0 && selectedCamID > 0)
                {
                    CamID = selectedCamID;
                }
                var camName = GlobalVar.CamList[CamID].URL + ":" + GlobalVar.CamList[CamID].Port;
                strCGI = strCGI.Replace("<CAM>", camName);
            }

            System.Console.WriteLine("strCGI=" + strCGI);
            MyWebClient wc = new MyWebClient();
            wc.Proxy = null;
            wc.DownloadDataCompleted += new DownloadDataCompletedEventHandler(SendCgiCompleteDownload);

            CredentialCache cr = new CredentialCache();

            try
            {
                // Credentials come from the button when both its user and password are set,
                // otherwise from the camera's list entry when CamID is positive; with neither, the
                // request is sent without credentials.
                if (User.Length > 0 && Pass.Length > 0)
                {
                    cr.Add(new Uri(strCGI), "Digest", new NetworkCredential(User, Pass));
                    cr.Add(new Uri(strCGI), "Basic", new NetworkCredential(User, Pass));
                    wc.Credentials = cr;
                }
                else if (CamID > 0)
                {
                    cr.Add(new Uri(strCGI), "Digest", new NetworkCredential(GlobalVar.CamList[CamID].User, GlobalVar.CamList[CamID].Pass));
                    cr.Add(new Uri(strCGI), "Basic", new NetworkCredential(GlobalVar.CamList[CamID].User, GlobalVar.CamList[CamID].Pass));
                    wc.Credentials = cr;
                }
                wc.Timeout = 3000;
                try
                {
                    Uri cgiSourceUri = new Uri(strCGI);
                    // Custom buttons only send GET requests, and their completion goes to the same
                    // download handler used by SendCgiAsync.
                    wc.DownloadDataAsync(cgiSourceUri);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            wc.Dispose();
        }

        // パン、ティルト、ズームでの使用（非同期）
        private void SendCgiCompleteUpload(object sender, UploadDataCompletedEventArgs e)
        {
            // Reading e.Result throws when the request failed or was cancelled, with the real
            // error as the inner exception, so the catch logs both messages. On success ToString
            // of the byte array gives its type name, so the log only records that a reply arrived.
            try
            {
                Console.WriteLine("SendCGiCompleteUpload:" + (e.Result?.ToString()));
            }
            catch (Exception ex)
            {
                Console.WriteLine("SendCgiCompleteUpload_Err:" + ex.Message + ex.InnerException.Message);
            }
        }

        // ユーザーボタンでの使用（非同期）
        private void SendCgiCompleteDownload(object sender, DownloadDataCompletedEventArgs e)
        {
            try
            {
                Console.WriteLine("SendCigCompleteDownload;" + (e.Result?.ToString()));
            }
            catch (Exception ex)
            {
                Console.WriteLine("SendCgiCompleteDownload_Err:" + ex.Message + ex.InnerException.Message);
            }
        }

        // MJPEGの表示要求の発生元
        internal async void DrawImageAsync(int PicBoxNum, int CamID)
        {
            // Incremented even when the box is being cleared, so any reader still running on this
            // box sees a larger latestThreadId and stops.
            threadIdCount++;

            // A null URL is normalised to an empty string so the Length check below cannot throw.
            if (GlobalVar.CamList[CamID].URL == null)
            {
                GlobalVar.CamList[CamID].URL = "";
            }
            // With no camera or no URL the box is blanked and its ID updated, which is how an old
            // stream is stopped without starting a new one.
            if (CamID == 0 || GlobalVar.CamList[CamID].URL.Length == 0)
            {
                FM.msgPicBox[PicBoxNum - 1] = "";
                FM.WriteTitle(PicBoxNum - 1, "");
                FM.pictureBoxs[PicBoxNum - 1].Image = null;
                PicBoxBmp[PicBoxNum - 1] = null;
                latestThreadId[PicBoxNum - 1] = threadIdCount;
            }
            else
            {
                // In the temporary 1x1 view with no errors on the first box, the current image and
                // title stay on screen while the new stream starts; otherwise the box is blanked
                // and titled "[id]title".
                if (FM.displayMode == "1x1" && FM.tempDisplayCamID > 0 && FM.errCount[0] == 0)
                {
                    FM.msgPicBox[PicBoxNum - 1] = "";
                }
                else
                {
                    FM.pictureBoxs[PicBoxNum - 1].Image = null;
                    PicBoxBmp[PicBoxNum - 1] = null;
                    FM.msgPicBox[PicBoxNum - 1] = "";
                    FM.WriteTitle(PicBoxNum - 1, "[" + CamID + "]" + GlobalVar.CamList[CamID].Title);
                    FM.msgPicBox[PicBoxNum - 1] = "";
                    if (FM.errCount[PicBoxNum - 1] > 0)
                    {
                        FM.msgPicBox[PicBoxNum - 1] = "Re-Connecting...";
                    }
                }
                // 背景や暗転のブランク化を反映
                FM.pictureBoxs[PicBoxNum - 1].Invalidate();

                // The ID is stored before the worker starts and copied into a local, so the reader
                // compares against the value it was started with even if threadIdCount moves on.
                latestThreadId[PicBoxNum - 1] = threadIdCount;
                long ID = threadIdCount;

                string strErr = "";

                string strCodec;
                // Uses the same size rule as the readers' CGI choice: a box of at most 640x480
                // with CGI2 set uses Codec2, so the codec matches the stream that will be opened.
                // Any codec other than exactly "MJPEG" goes to the RTSP reader.
                if (FM.pictureBoxs[PicBoxNum - 1].Width <= 640 && FM.pictureBoxs[PicBoxNum - 1].Height <= 480 && GlobalVar.CamList[CamID].CGI2.Length > 0)
                {
                    strCodec = GlobalVar.CamList[CamID].Codec2;
                }
                else
                {
                    strCodec = GlobalVar.CamList[CamID].Codec;
                }

                try
                {
                    if (strCodec == "MJPEG")
                    {
                        // Each reader runs on a thread-pool task and blocks there until it stops;
                        // the await returns its stop message or exception text.
                        strErr = await Task.Run(() => DrawMJpegMainAsync(PicBoxNum, CamID, ID));
                    }
                    else
                    {
                        strErr = await Task.Run(() => DrawRtspMainAsync(PicBoxNum, CamID, ID));
                    }
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.ToString());
                    strErr = ex.ToString();
                }

                Console.WriteLine(DateTime.Now.ToLongTimeString() + " " + strErr);

                // A stop message holding "正常終了" shows no error, except on application abort. Other
                // messages are matched for timeout or HTTP 401 to pick the text shown. A reader that
                // a newer one replaced leaves the box to it.
                if (strErr.Length > 0 && latestThreadId[PicBoxNum - 1] == ID)
                {
                    // Only the newest reader for the box may write its message, so a reader
                    // stopped because a newer one started does not overwrite the newer one's
                    // image.
                    var error = "接続エラー";
                    if (strErr.IndexOf("正常終了") >= 0)
                    {
                        error = "";
                        if (strErr.IndexOf("Application Abort") >= 0) { error = "正常終了"; }
                    }
                    else
                    {
                        error = "接続エラー";
                        if (strErr.IndexOf("タイムアウト") >= 0) { error = "接続エラー：タイムアウトしました"; }
                        if (strErr.IndexOf("(401)") >= 0) { error = "接続エラー：認証エラー"; }
                    }

                    // On an error the stale frame is dropped as well, so the box shows only the
                    // message.
                    FM.pictureBoxs[PicBoxNum - 1].Image = null;
                    PicBoxBmp[PicBoxNum - 1] = null;
                    FM.msgPicBox[PicBoxNum - 1] = error;
                }
            }
            // Invalidated on every path so the cleared image, new title or error message is
            // painted.
            FM.pictureBoxs[PicBoxNum - 1].Invalidate();
        }


        // MJPEGの表示要求発生時の画像効果反映
        internal void MakeEffectedPictureAsync(int PicBoxNum)
        {
            // Called once per decoded MJPEG frame on a thread-pool task, and directly by the RTSP
            // reader when the box size class changes; it renders PicBoxBmp for the box into a
            // fresh bitmap sized to the PictureBox.
            int pIndex = PicBoxNum - 1;

            float localFps;

            // cFrameRate2 is the rendered frame rate that CaliculateFpsAsync computes every four
            // seconds.
            lock (FM.cFrameRate2) { localFps = FM.cFrameRate2[pIndex]; }

            // A rate of 0 means no frame was rendered in the last period or the counters are new;
            // both counters and the delay start over, and 1 is used so the modulo below never
            // divides by zero.
            if (localFps == 0)
            {
                Interlocked.Exchange(ref countMEPCall[pIndex], 0);
                Interlocked.Exchange(ref countMEPFinish[pIndex], 0);
                lock (FM.cDrawDelayRate) { FM.cDrawDelayRate[pIndex] = 0; }
                localFps = 1;
            }

            Interlocked.Increment(ref countMEPCall[pIndex]);
            // After ten requests, the delay is recomputed about once per second of frames. With 30
            // requests and 24 finished renders, rate is 80 and the delay 20.0 %; the overlay turns
            // red from 30 %.
            if (countMEPCall[pIndex] >= 10)
            {
                if (countMEPCall[pIndex] % (int)localFps == 0)
                {
                    float rate = countMEPFinish[pIndex] * 100f / countMEPCall[pIndex];
                    float delay = (float)Math.Round(100 - rate, 1);
                    if (delay < 0) { delay = 0; }
                    lock (FM.cDrawDelayRate) { FM.cDrawDelayRate[pIndex] = delay; }
                }
            }
            // Once more than ten seconds' worth of requests have been counted, both counters are
            // halved. This keeps their ratio while letting older samples fade, for example at 15
            // fps on the 151st request.
            if (countMEPCall[pIndex] > localFps * 10)
            {
                Interlocked.Exchange(ref countMEPCall[pIndex], countMEPCall[pIndex] / 2);
                Interlocked.Exchange(ref countMEPFinish[pIndex], countMEPFinish[pIndex] / 2);
            }

            // 描画処理始まり
            Interlocked.Increment(ref countEffectRunning[pIndex]);

            // 描画処理を10回以上E飛ばしそうになってたら、および2以上の場合は処理スキップする
            if (countEffectRunning[pIndex] > 1 && countEffectRunning[pIndex] < 10)
            {
                return;
            }

            // Brightness and contrast come from the selected multi-window layout for this box.
            int br = GlobalVar.MultiWindowList[FM.selectedMultiWindow].ImageEffect[pIndex].Brightness;
            int ct = GlobalVar.MultiWindowList[FM.selectedMultiWindow].ImageEffect[pIndex].Contrast;

            // 1x1表示中だったらそっちの効果を使う
            if (FM.tempDisplayCamID > 0)
            {
                // In the temporary 1x1 view the effects of the box that was enlarged are used
                // instead of those of the box drawing it; zoom below still comes from this box.
                br = GlobalVar.MultiWindowList[FM.selectedMultiWindow].ImageEffect[FM.tempSelectedPictureBox].Brightness;
                ct = GlobalVar.MultiWindowList[FM.selectedMultiWindow].ImageEffect[FM.tempSelectedPictureBox].Contrast;
            }

            int picBoxWidth = FM.pictureBoxs[pIndex].Width;
            int picBoxHeight = FM.pictureBoxs[pIndex].Height;
            // A new canvas is built for every frame; if no frame has arrived yet it is still
            // published, blank.
            Bitmap picBoxBmpTemp = new Bitmap(picBoxWidth, picBoxHeight, PixelFormat.Format24bppRgb);
            Graphics g = Graphics.FromImage(picBoxBmpTemp);

            if (PicBoxBmp[pIndex] != null)
            {
                int picBoxBmpWidth = PicBoxBmp[pIndex].Width;
                int picBoxBmpHeight = PicBoxBmp[pIndex].Height;
                FM.PicBoxBmpWidth[pIndex] = picBoxBmpWidth;
                FM.PicBoxBmpHeight[pIndex] = picBoxBmpHeight;

                // Zoom crops the source before scaling: crop size is the source size divided by 1
                // + magnification, centred and then shifted by ZoomBase times the source size. For
                // 1280x720 with magnification 1 and ZoomBaseX 0.1, the crop is 640x360 starting at
                // x = (1280-640)/2 + 128 = 448.
                float zo = GlobalVar.MultiWindowList[FM.selectedMultiWindow].ImageEffect[pIndex].ZoomMagnification + 1;
                float zx = GlobalVar.MultiWindowList[FM.selectedMultiWindow].ImageEffect[pIndex].ZoomBaseX;
                float zy = GlobalVar.MultiWindowList[FM.selectedMultiWindow].ImageEffect[pIndex].ZoomBaseY;
                int zw = picBoxBmpWidth;
                int zh = picBoxBmpHeight;
                int zx2 = 0;
                int zy2 = 0;

                zw = (int)(picBoxBmpWidth / zo);
                zh = (int)(picBoxBmpHeight / zo);
                zx2 = (int)((picBoxBmpWidth - zw) / 2 + picBoxBmpWidth * zx);
                zy2 = (int)((picBoxBmpHeight - zh) / 2 + picBoxBmpHeight * zy);

                int pTop = 0;
                int pLeft = 0;
                int pWidth, pHeight;
                // STRETCH fills the whole box. Otherwise the image keeps the source aspect and is
                // centred with bars on the sides or top and bottom.
                if (FM.camAspectRatioMode == "STRETCH")
                {
                    pWidth = picBoxWidth;
                    pHeight = picBoxHeight;
                }
                else
                {
                    float picBoxAspect = (float)picBoxWidth / picBoxHeight;
                    float bmpAspect = (float)picBoxBmpWidth / picBoxBmpHeight;
                    if (picBoxAspect >= bmpAspect)
                    {
                        // A box of 800x400 (aspect 2.0) showing a 4:3 source gets width
                        // 800/2.0*1.333 = 533.3, drawn as 534 because of the +0.9 rounding,
                        // starting at x = (800-533.3)/2 = 133.
                        pLeft = (int)((picBoxWidth - picBoxWidth / picBoxAspect * bmpAspect) / 2);
                        pWidth = (int)(picBoxWidth / picBoxAspect * bmpAspect + 0.9);
                        pHeight = picBoxHeight;
                    }
                    else
                    {
                        pTop = (int)((picBoxHeight - picBoxHeight * picBoxAspect / bmpAspect) / 2);
                        pWidth = picBoxWidth;
                        pHeight = (int)(picBoxHeight * picBoxAspect / bmpAspect + 0.9);
                    }
                }

                bool useContrastorBright = false;
                if (br != 0 || ct != 0)
                {
                    useContrastorBright = true;
                }


                if (FM.interpolationMode == "BILINEAR")
                {
                    g.InterpolationMode = InterpolationMode.Bilinear;
                } else // NEARER_NEIGHBOR
                {
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                }

                // 原寸より小さい場合は縮小
                if (picBoxBmpWidth > picBoxWidth)
                {
                    g.DrawImage(PicBoxBmp[pIndex],
                        new Rectangle(pLeft, pTop, pWidth, pHeight),
                        zx2, zy2, zw, zh, GraphicsUnit.Pixel);
                    if (useContrastorBright)
                    {
                        using (Bitmap effected = BrightContrast(picBoxBmpTemp, ct, br))
                        {
                            g.DrawImage(effected, 0, 0);
                        }
                    }
                }
                else if (useContrastorBright)
                {
                    using (Bitmap effected = BrightContrast(PicBoxBmp[pIndex], ct, br))
                    {
                        g.DrawImage(effected,
                            new Rectangle(pLeft, pTop, pWidth, pHeight),
                            zx2, zy2, zw, zh, GraphicsUnit.Pixel);
                    }
                }
                else
                {
                    g.DrawImage(PicBoxBmp[pIndex],
                        new Rectangle(pLeft, pTop, pWidth, pHeight),
                        zx2, zy2, zw, zh, GraphicsUnit.Pixel);
                }

                // Records on the form where the picture was drawn inside the box, recomputed for
                // every frame.
                FM.imgArea[pIndex] = new Rectangle(pLeft, pTop, pWidth, pHeight);

                // 左下にデータ描画
                if (pIndex == FM.selectedPictureBox && FM.pictureBoxZoomMode == 1)
                {
                    // The thumbnail shows the whole unzoomed frame at one fifth of the drawn size
                    // in the bottom-right corner. For a stretched 800x600 box it is 160x120 at
                    // (640, 480).
                    Bitmap g2Bmp = new Bitmap(pWidth / 5, pHeight / 5);
                    Graphics g2 = Graphics.FromImage(g2Bmp);

                    TimeSpan ts = DateTime.Now - lastThumbTime[pIndex];
                    float thumbScale = 0.2f;

                    int w2 = (int)(pWidth * thumbScale);
                    int h2 = (int)(pHeight * thumbScale);
                    int x2 = (int)(picBoxWidth - pWidth * thumbScale);
                    int y2 = (int)(picBoxHeight - pHeight * thumbScale);


                    // The thumbnail is redrawn at most every 200 ms; in between, the cached copy
                    // is drawn so the extra scaling and effect run less often.
                    if (ts.TotalMilliseconds > 200)
                    {
                        lastThumbTime[pIndex] = DateTime.Now;

                        g2.InterpolationMode = InterpolationMode.NearestNeighbor;
                        g2.DrawImage(PicBoxBmp[pIndex],
                            new Rectangle(0, 0, w2, h2),
                            0, 0, picBoxBmpWidth, picBoxBmpHeight, GraphicsUnit.Pixel);
                        using (Bitmap effected = BrightContrast(g2Bmp, ct, br))
                        {
                            g2.DrawImage(effected,
                                0, 0);
                        }
                        g.DrawImage(g2Bmp, x2, y2, w2, h2);

                        // A copy is cached because g2Bmp is disposed below.
                        PicBoxBmpThumbN[pIndex] = new Bitmap(g2Bmp);
                    }
                    else
                    {
                        g.DrawImage(PicBoxBmpThumbN[pIndex], x2, y2, w2, h2);
                    }
                    g2.Dispose();
                    g2Bmp.Dispose();
                }

                // データ表示
                if (FM.displayCalcData)
                {

                    string strMsg = "";
                    if (FM.cCodec[pIndex] == "MJPEG")
                    {
                        strMsg += "<ReceiveData>          <DisplayData>\r\n";
                        strMsg += "Codec: MJpeg           DigitalZoom: x" + zo.ToString("0.0") + "\r\n";
                        strMsg += "FrameRate: " + string.Format("{0,-10}", FM.cFrameRate[pIndex].ToString() + "fps");
                        strMsg += "  FrameRate: " + FM.cFrameRate2[pIndex] + "fps\r\n";
                        strMsg += "JpegSize:  " + string.Format("{0,-10}", picBoxBmpWidth.ToString() + "x" + picBoxBmpHeight.ToString());
                        strMsg += "  ImageSize: " + pWidth + "x" + pHeight + "\r\n";
                        // Integer division, so bytes are shown in whole kilobytes, rounded down.
                        strMsg += "JpegByte:  " + string.Format("{0,-10}", (FM.cImageBytes[pIndex] / 1024).ToString() + "KB");
                        strMsg += "\r\n";
                        strMsg += "Bitrate:   " + string.Format("{0,-10}", FM.cBitRate[pIndex].ToString() + "Mbps");
                        strMsg += "\r\n";
                    }
                    else
                    {
                        strMsg += "<ReceiveData>          <DisplayData>\r\n";
                        strMsg += "Codec: " + string.Format("{0,-12}", FM.cCodec[pIndex]);
                        strMsg += "    DigitalZoom: x" + zo.ToString("0.0") + "\r\n";
                        strMsg += "FrameRate: " + string.Format("{0,-10}", FM.cFrameRate[pIndex].ToString() + "fps");
                        strMsg += "  FrameRate: " + FM.cFrameRate2[pIndex] + "fps\r\n";
                        strMsg += "ImageSize: " + string.Format("{0,-10}", picBoxBmpWidth.ToString() + "x" + picBoxBmpHeight.ToString());
                        strMsg += "  ImageSize: " + pWidth + "x" + pHeight + "\r\n";

                        strMsg += "\r\n<Stream Info>\r\n";
                        strMsg += FM.cStreamInfo[pIndex];
                    }
                    // The font grows with the box size and stops at 35 px. A 640x480 box gives
                    // (640+480)*0.018 = 20.16, so 20 px; the cap is reached once width plus height
                    // passes about 1945.
                    int fontSize = (int)((picBoxWidth + picBoxHeight) * 0.018);
                    if (fontSize > 35)
                    { fontSize = 35; }
                    Font drawFont = new Font("MS Gothic", fontSize, GraphicsUnit.Pixel);
                    g.DrawString(strMsg,
                        drawFont,
                        Brushes.PaleGreen,
                        2, fontSize);

                    // From a 30 % delay rate a red warning is drawn about four text lines above
                    // the bottom of the box.
                    if (FM.cDrawDelayRate[pIndex] >= 30)
                    {
                        SolidBrush sb = new SolidBrush(Color.Red);
                        drawFont.Dispose();
                        drawFont = new Font("MS UI Gothic", fontSize, GraphicsUnit.Pixel);
                        strMsg = "描画遅延率：" + FM.cDrawDelayRate[pIndex].ToString() + "%\r\n";
                        strMsg += "高負荷により描画遅延が発生しています。画像サイズ・フレームレート\r\n";
                        strMsg += "の設定を小さくすることをお勧めします。";
                        g.DrawString(strMsg,
                            drawFont,
                            sb,
                            2, picBoxHeight - fontSize * 4 - 3);
                        sb.Dispose();
                    }

                    drawFont.Dispose();
                }
            }
            // A copy is given to the PictureBox so the temporary bitmap can be disposed here. The
            // picture it replaces is disposed on the UI thread, which paints the PictureBox.
            Image oldImage = FM.pictureBoxs[pIndex].Image;
            FM.pictureBoxs[pIndex].Image = new Bitmap(picBoxBmpTemp);
            FM.BeginInvoke((MethodInvoker)(() => oldImage?.Dispose()));
            g.Dispose();
            picBoxBmpTemp.Dispose();
            // Counted only for renders that reached this point, so skipped requests lower the
            // ratio used for the delay rate.
            Interlocked.Increment(ref countMEPFinish[pIndex]);

            // cFrameCount2 is turned into cFrameRate2, the displayed frame rate, by
            // CaliculateFpsAsync.
            lock (FM.cFrameCount2)
            {
                FM.cFrameCount2[pIndex] += 1;
            }

            FM.pictureBoxs[pIndex].Invalidate();

            // Resetting to 0 re-enables rendering for the next request even if several requests
            // were skipped meanwhile.
            Interlocked.Exchange(ref countEffectRunning[pIndex], 0);
        }

        /// <summary>
        /// Reads the camera's MJPEG HTTP stream, cuts JPEG frames out by their start and end
        /// markers and hands each one to MakeEffectedPictureAsync. It returns the stop message, or
        /// the exception text when the connection or a read fails. The outer loop reconnects only
        /// when the box changes size class.
        /// </summary>
        private string DrawMJpegMainAsync(int PicBoxNum, int CamID, long ID)
        {
            System.Console.WriteLine("スレッド開始 PicBoxNum=" + PicBoxNum + " CamID=" + CamID + " ID=" + ID);

            // CGI文字列組み立て
            string cgi;
            bool reStartFlag;
            string msg;
            do
            {
                cgi = "http://" + GlobalVar.CamList[CamID].URL + ":" + GlobalVar.CamList[CamID].Port;
                // Boxes of at most 640x480 use CGI2 when it is set, otherwise CGI; lastCgiSize
                // records the choice so the read loop can detect a change.
                if (FM.pictureBoxs[PicBoxNum - 1].Width <= 640 && FM.pictureBoxs[PicBoxNum - 1].Height <= 480 && GlobalVar.CamList[CamID].CGI2.Length > 0)
                {
                    cgi += "/" + GlobalVar.CamList[CamID].CGI2;
                    lastCgiSize[PicBoxNum - 1] = "Small";
                }
                else
                {
                    cgi += "/" + GlobalVar.CamList[CamID].CGI;
                    lastCgiSize[PicBoxNum - 1] = "Large";
                }

                MyWebClient webClient = new MyWebClient();
                webClient.Proxy = null;
                CredentialCache myCache = new CredentialCache();
                // A malformed URI ends the reader with the exception text, which DrawImageAsync
                // shows as a connection error.
                try
                {
                    myCache.Add(new Uri(cgi), "Digest", new NetworkCredential(GlobalVar.CamList[CamID].User, GlobalVar.CamList[CamID].Pass));
                    myCache.Add(new Uri(cgi), "Basic", new NetworkCredential(GlobalVar.CamList[CamID].User, GlobalVar.CamList[CamID].Pass));
                }
                catch (Exception ex)
                {
                    return ex.ToString();
                }

                webClient.Credentials = myCache;
                // serBuf receives each network read; localBuffer collects a JPEG that spans
                // several reads and starts at 1,000,000 bytes.
                byte[] serBuf = new byte[1414];
                int maxBufSize = 1000000; // 1M
                byte[] localBuffer = new byte[maxBufSize];
                int localBufIndex = 0;
                bool flagReaded = false;
                bool flagReceived = false;
                int sIdx, eIdx;
                // ImageConverter turns the JPEG bytes into a Bitmap.
                ImageConverter ic = new ImageConverter();
                double rate = 0;
                // Fps is parsed outside the try below, so an empty or non-numeric value throws to
                // DrawImageAsync's catch.
                int fps = Int32.Parse(GlobalVar.CamList[CamID].Fps);
                DateTime startTime = DateTime.Now;
                bool stopFlag = false;
                reStartFlag = false;
                msg = "";

                try
                {
                    using (Stream sm = webClient.OpenRead(cgi))
                    {
                        // A read that waits longer than 5 seconds throws, and the catch below
                        // returns the exception text.
                        sm.ReadTimeout = 5000;

                        while (!stopFlag)
                        {
                            // sIdx is reset for every read, so a frame continued from the last
                            // read is copied from the start of serBuf.
                            sIdx = 0; eIdx = 0;
                            int readedBytes = sm.Read(serBuf, 0, serBuf.Length);

                            // 0 bytes: the camera ended the stream
                            if (readedBytes == 0)
                            {
                                stopFlag = true;
                                msg = "接続エラー（ストリーム終了）PicBoxNum=" + PicBoxNum + " CamID=" + CamID + " ID=" + ID;
                            }

                            // 終了フラグチェック
                            // 他のスレッドから起動されていたら終了
                            if (latestThreadId[PicBoxNum - 1] - ID > 0)
                            {
                                stopFlag = true;
                                msg = "正常終了（重複スレッド）PicBoxNum=" + PicBoxNum + " CamID=" + CamID + " ID=" + ID;
                            }

                            // アプリケーション終了フラグ
                            if (FM.ApplicationAbortFlag)
                            {
                                stopFlag = true;
                                msg = "正常終了（Application Abort）PicBoxNum=" + PicBoxNum + " CamID=" + CamID + " ID=" + ID;
                            }

                            // 受信中にカメラリストの表示変更が反映されていて、2倍気統合はそっちを使うようになってる場合は再起動
                            string currentCgiSize = "Large";
                            // The size class is rechecked on every read; a change restarts with
                            // the other CGI, but only when CGI2 is configured.
                            if (FM.pictureBoxs[PicBoxNum - 1].Width <= 640 && FM.pictureBoxs[PicBoxNum - 1].Height <= 480) { currentCgiSize = "Small"; }
                            if (currentCgiSize != lastCgiSize[PicBoxNum - 1] && GlobalVar.CamList[CamID].CGI2.Length > 0)
                            {
                                stopFlag = true;
                                reStartFlag = true;
                            }

                            // 画像描画
                            if (readedBytes > 0 && !stopFlag)
                            {
                                // Bytes are counted before parsing, so the bit rate includes MJPEG
                                // boundaries and headers.
                                lock (FM.cRecvBytes) { FM.cRecvBytes[PicBoxNum - 1] += readedBytes; }

                                // The loop stops one byte early so serBuf[roop + 1] stays within
                                // the read data.
                                for (int roop = 0; roop < readedBytes - 1; roop++)
                                {
                                    if (!flagReaded)
                                    {
                                        // FF D8取得判定
                                        if (serBuf[roop] == 255 && serBuf[roop + 1] == 216)
                                        {
                                            flagReaded = true;
                                            sIdx = roop;
                                            roop += 500; // FF D9は少なくても500バイト目以降
                                            if (roop > serBuf.Length - 1)
                                                break;
                                            continue;
                                        }
                                    }
                                    if (flagReaded)
                                    {
                                        // FF D9取得判定
                                        if (serBuf[roop] == 255 && serBuf[roop + 1] == 217)
                                        {
                                            flagReceived = true;
                                            eIdx = roop;

                                            // バッファに貯めこむ
                                            Buffer.BlockCopy(serBuf, sIdx, localBuffer, localBufIndex, eIdx - sIdx + 2);
                                            localBufIndex += eIdx - sIdx + 2;

                                            // デコードして描画
                                            byte[] img = new byte[localBufIndex];
                                            Buffer.BlockCopy(localBuffer, 0, img, 0, localBufIndex);

                                            // Checked again just before decoding so a replaced
                                            // reader does not draw one more frame over the new
                                            // stream.
                                            if (latestThreadId[PicBoxNum - 1] - ID > 0)
                                            {
                                                stopFlag = true;
                                                msg = "正常終了（重複スレッド）PicBoxNum=" + PicBoxNum + " CamID=" + CamID + " ID=" + ID;
                                            }

                                            try
                                            {

                                                // 描画負担軽減処理
                                                bool jpgDrop;
                                                TimeSpan tsRate = DateTime.Now - startTime;
                                                // Frame dropping applies only to cameras set to 10
                                                // fps or less. rate starts at 0, so the first frame
                                                // takes the else branch and sets it to 1. After
                                                // that, a frame arriving faster than 1.6 times the
                                                // set rate since the last shown frame is skipped; at
                                                // 5 fps that is within 125 ms.
                                                if (fps <= 10 && tsRate.TotalMilliseconds > 0 && rate > 0)
                                                {
                                                    jpgDrop = false;
                                                    rate = 1000 / tsRate.TotalMilliseconds;
                                                    if (rate > fps * 1.6)
                                                    {
                                                        jpgDrop = true;
                                                    }
                                                }
                                                else
                                                {
                                                    jpgDrop = false;
                                                    rate = 1;
                                                }

                                                if (!jpgDrop && !stopFlag)
                                                {
                                                    // Decoding errors land in the catch below and skip
                                                    // the statistics for that frame.
                                                    PicBoxBmp[PicBoxNum - 1] = (Bitmap)ic.ConvertFrom(img);
                                                    // Rendering runs on its own task while reading
                                                    // continues; MakeEffectedPictureAsync reads
                                                    // PicBoxBmp for the box when it runs.
                                                    Task.Run(() => MakeEffectedPictureAsync(PicBoxNum));
                                                    startTime = DateTime.Now;
                                                }

                                                // These values count every complete frame, dropped
                                                // ones included; lastPicTime and errCount tell the
                                                // form the stream is alive.
                                                FM.lastPicTime[PicBoxNum - 1] = DateTime.Now;
                                                FM.errCount[PicBoxNum - 1] = 0;
                                                lock (FM.cFrameCount) { FM.cFrameCount[PicBoxNum - 1] += 1; }
                                                lock (FM.cImageBytes) { FM.cImageBytes[PicBoxNum - 1] = localBufIndex; }
                                                FM.cCodec[PicBoxNum - 1] = "MJPEG";
                                            }
                                            catch (Exception ex)
                                            {
                                                System.Console.WriteLine("DrawMJpegMainAsync: " + ex.Message);
                                            }
                                            // 終了フラグクリア
                                            flagReaded = false;
                                            flagReceived = false;
                                            sIdx = 0;
                                            localBufIndex = 0;
                                        }
                                    }
                                }

                                // 取りこぼし処理
                                if (flagReaded && !flagReceived)
                                {
                                    // 蓄積バッファリサイズ処理
                                    if (localBufIndex + readedBytes - sIdx > localBuffer.Length)
                                    {
                                        // If the append would overflow, the buffer is resized to
                                        // twice maxBufSize (2,000,000 bytes) and the partial frame
                                        // is discarded; parsing resumes at the next start marker.
                                        Array.Resize(ref localBuffer, maxBufSize * 2);
                                        flagReaded = false;
                                        localBufIndex = 0;
                                    }
                                    else
                                    {
                                        Buffer.BlockCopy(serBuf, sIdx, localBuffer, localBufIndex, readedBytes - sIdx);
                                        localBufIndex += readedBytes - sIdx;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    return ex.ToString();
                }
                // Loops only when a size-class change asked for a restart; every other stop leaves
                // with msg.
                webClient = null;
            }
            while (reStartFlag);
            return msg;
        }


        /// <summary>
        /// Plays an RTSP stream through an ffmpeg-based converter that writes raw BGR24 frames into
        /// RtspOutputStream. It parses ffmpeg's log lines for resolution, codec, stream
        /// information, frame counts and errors, and polls stop conditions every 10 ms. It returns
        /// the stop message, or exception text when setup fails.
        /// </summary>
        private string DrawRtspMainAsync(int PicBoxNum, int CamID, long ID)
        {
            System.Console.WriteLine("Rtspスレッド開始 PicBoxNum=" + PicBoxNum + " CamID=" + CamID + " ID=" + ID);

            // Set at start so the 10-second timeout below counts from connection time until a
            // frame is received.
            FM.lastPicTime[PicBoxNum - 1] = DateTime.Now;
            string msg = "";
            long frameCount = 0;
            long frameDropCount = 0;

            // CGI文字列組み立て
            string cgi;
            string cgiUser = GlobalVar.CamList[CamID].User;
            string cgiPass = GlobalVar.CamList[CamID].Pass;
            string cgiUrl = GlobalVar.CamList[CamID].URL;
            string cgiPort = GlobalVar.CamList[CamID].PortRtsp;
            string cgiFps = GlobalVar.CamList[CamID].Fps;
            string cgiProtocol = GlobalVar.CamList[CamID].Rtsp.ToLower();

            // When the RTSP transport is HTTP, the camera's HTTP port is used instead of its RTSP
            // port.
            if (GlobalVar.CamList[CamID].Rtsp == "HTTP") { cgiPort = GlobalVar.CamList[CamID].Port; }

            // 再起動ループ（CGIサイズ再設定のため）
            string cgiServer;
            bool reStartFlag;
            do
            {
                cgiServer = "";
                if (FM.pictureBoxs[PicBoxNum - 1].Width <= 640 && FM.pictureBoxs[PicBoxNum - 1].Height <= 480 && GlobalVar.CamList[CamID].CGI2.Length > 0)
                {
                    cgiServer = GlobalVar.CamList[CamID].CGI2;
                    lastCgiSize[PicBoxNum - 1] = "Small";
                }
                else
                {
                    cgiServer = GlobalVar.CamList[CamID].CGI;
                    lastCgiSize[PicBoxNum - 1] = "Large";
                }

                // User and password go inside the RTSP URL, escaped so that '@', ':' or '/' in
                // them stay theirs. The console line below leaves them out, so keep any new
                // logging of this string in the same form.
                cgi = "rtsp://" + Uri.EscapeDataString(cgiUser) + ":" + Uri.EscapeDataString(cgiPass) + "@" + cgiUrl + ":" + cgiPort + "/" + cgiServer;
                System.Console.WriteLine("livestreamSource=rtsp://" + cgiUrl + ":" + cgiPort + "/" + cgiServer);

                reStartFlag = false;
                try {

                    // サイズ固定制御
                    bool sizeFixFlag;
                    bool infoGetFlag;
                    bool stopFlag;

                    // Output starts at 640x480 and is re-initialised once the log reports the
                    // stream's real size.
                    var converter = new FFMpegConverter();
                    var outputWidth = 640;
                    var outputHeight = 480;

                    using (var rawBmpOutputStream = new RtspOutputStream(outputWidth, outputHeight, PixelFormat.Format24bppRgb, FM, PicBoxNum, CamID))
                    {
                        // -rtsp_transport selects the transport from the camera setting, -stimeout
                        // gives ffmpeg's socket timeout in microseconds (3 s), and bgr24 output
                        // matches the 24bpp bitmaps. A non-numeric Fps throws here and ends up in
                        // the catch below.
                        var settings = new ConvertSettings()
                        {
                            CustomInputArgs = " -rtsp_transport " + cgiProtocol + " -stimeout 3000000 ",
                            CustomOutputArgs = " -pix_fmt bgr24 ",
                            VideoFrameRate = Int32.Parse(cgiFps)
                        };
                        ConvertLiveMediaTask task = converter.ConvertLiveMedia(cgi, null, rawBmpOutputStream, "rawvideo", settings);

                        task.Start();

                        sizeFixFlag = false;
                        infoGetFlag = false;
                        stopFlag = false;

                        // The handler runs on whatever thread raises the log event and shares
                        // stopFlag, sizeFixFlag, infoGetFlag and msg with the polling loop below
                        // through the closure. One event may carry several lines joined by '|'.
                        converter.LogReceived += (object sender, FFMpegLogEventArgs args) =>
                        {
                            var c = args.Data;

                            string[] sp = c.Split('|');
                            {
                                if (sp.Length != 0)
                                {
                                    for (int i = 0;i<sp.Length;i++)
                                    {
                                        string t = sp[i];

                                        // 解像度判定
                                        if (t.IndexOf("Video:") > 0 && !sizeFixFlag)
                                        {
                                            string[] sp2 = t.Split(',');
                                            int n = 0;
                                            for (int j = 0; j < sp2.Length; j++)
                                            {
                                                // The first comma field after field 0 with an 'x'
                                                // past its first character is taken as the size.
                                                if (sp2[j].IndexOf('x') > 0)
                                                {
                                                    n = j;
                                                    break;
                                                }
                                            }

                                            if (n > 0)
                                            {
                                                c = sp2[n].Trim();
                                                string[] sp3 = c.Split('x');
                                                string w = sp3[0];
                                                string h = sp3[1];
                                                // The height is cut to four characters to drop
                                                // trailing text. " 1920x1080 [SAR 1:1 DAR 16:9]"
                                                // trims to "1920x1080 [SAR 1:1 DAR 16:9]" and splits
                                                // into "1920" and "1080 [SAR 1:1 DAR 16:9]", giving
                                                // 1080.
                                                if (h.Length > 4) { h = h.Substring(0, 4); }
                                                Int32.TryParse(w, out outputWidth);
                                                Int32.TryParse(h, out outputHeight);
                                                rawBmpOutputStream.Init(outputWidth, outputHeight, PixelFormat.Format24bppRgb);
                                                sizeFixFlag = true;
                                                Console.WriteLine("Change size to " + c);
                                            }

                                            // Hevc判定
                                            c = t.Substring(t.IndexOf("Video:") + 6, t.IndexOf(',') - t.IndexOf("Video:") - 6).Trim();
                                            c = c.Replace("hevc", "H.265")
                                                .Replace("h264", "H.264");
                                            FM.cCodec[PicBoxNum - 1] = c;
                                        }

                                        if (!infoGetFlag)
                                        {
                                            // A "Duration:" line starts the stream info again;
                                            // "Stream #0:" lines are appended with breaks after
                                            // "),", "]," and "Hz,". Collection ends at "Stream
                                            // mapping:".
                                            if (t.IndexOf("Duration:") >= 0)
                                            {
                                                FM.cStreamInfo[PicBoxNum - 1] = t.Trim() + "\r\n";
                                            }
                                            else if (t.IndexOf("Stream #0:") >= 0)
                                            {
                                                FM.cStreamInfo[PicBoxNum - 1] += t.Trim().Replace("),", "),\r\n").Replace("],", "],\r\n").Replace("Hz,", "Hz,\r\n") + "\r\n";
                                            }
                                            if (t.IndexOf("Stream mapping:") >= 0)
                                            {
                                                infoGetFlag = true;
                                            }
                                        }

                                        // フレーム判定
                                        if (t.IndexOf("frame=") == 0)
                                        {
                                            string s;
                                            s = t.Substring(6, t.IndexOf("fps=") - 6).Trim();
                                            long frame = 0;
                                            long drop = 0;

                                            // Progress lines look like "frame=  120 fps= 15 ...
                                            // drop=3 ...". The frame number is the text between
                                            // "frame=" and "fps=", and drop is the text up to the
                                            // next space.
                                            Int64.TryParse(s, out frame);
                                            if (t.IndexOf("drop=") > 0)
                                            {
                                                Int64.TryParse(t.Substring(t.IndexOf("drop=") + 5, t.IndexOf(" ", t.IndexOf("drop=")) - t.IndexOf("drop=") - 5).Trim(), out drop);
                                            }

                                            // ffmpegのログには連続ではないjpg番号が出てくるので、引いた値が0より小さかったら無視する
                                            int newFrames;
                                            // Counts both decoded and dropped frames since the
                                            // last progress line. From frame 100 with 1 dropped to
                                            // frame 120 with 3 dropped, 22 frames are added.
                                            newFrames = (int)(frame - frameCount + (drop - frameDropCount));
                                            if (newFrames < 0) { newFrames = 0; }

                                            lock (FM.cFrameCount) { FM.cFrameCount[PicBoxNum - 1] += newFrames; }
                                            frameCount = frame;
                                            frameDropCount = drop;
                                        }
                                        else if (t.IndexOf("401 Unauthorized") > 0)
                                        {
                                            msg = "(401) Unauthorized";
                                            stopFlag = true;
                                        }
                                        else if (t.ToLower().IndexOf("unknown error") > 0)
                                        {
                                            msg = "接続エラー";
                                            stopFlag = true;
                                        }
                                    }
                                }
                            }
                        };

                        // The polling loop is the only place that ends playback; the log handler
                        // only raises stopFlag, which is read on the next 10 ms pass.
                        while (!stopFlag && !FM.ApplicationAbortFlag)
                        {
                            Thread.Sleep(10);
                            // 終了フラグチェック
                            // 他のスレッドから起動されていたら終了
                            if (latestThreadId[PicBoxNum - 1] - ID > 0)
                            {
                                msg = "正常終了（重複スレッド）PicBoxNum=" + PicBoxNum + " CamID=" + CamID + " ID=" + ID;
                                stopFlag = true;
                                break; // GET終了
                            }

                            // アプリケーション終了フラグ
                            if (FM.ApplicationAbortFlag)
                            {
                                msg = "正常終了（Application Abort）PicBoxNum=" + PicBoxNum + " CamID=" + CamID + " ID=" + ID;
                                stopFlag = true;
                                break; // GET終了
                            }

                            // タイムアウトチェック
                            TimeSpan ts = DateTime.Now - FM.lastPicTime[PicBoxNum - 1];
                            // Ends the reader when FM.lastPicTime has not been refreshed for more
                            // than 10 seconds.
                            if (ts.TotalSeconds > 10)
                            {
                                msg = "接続エラー（タイムアウト）" + "PicBoxNum=" + PicBoxNum + " CamID=" + CamID + " ID=" + ID;
                                stopFlag = true;
                                break; // GET終了
                            }

                            // 受信中にカメラリストの表示変更が反映されていて、2倍気統合はそっちを使うようになってる場合は再起動
                            string currentCgiSize = "Large";
                            if (FM.pictureBoxs[PicBoxNum - 1].Width <= 640 && FM.pictureBoxs[PicBoxNum - 1].Height <= 480) { currentCgiSize = "Small"; }
                            if (currentCgiSize != lastCgiSize[PicBoxNum - 1] && GlobalVar.CamList[CamID].CGI2.Length > 0)
                            {
                                stopFlag = true;
                                reStartFlag = true;
                                // Renders once before restarting so the box is redrawn at its new
                                // size while the stream reconnects.
                                MakeEffectedPictureAsync(PicBoxNum);

                                break; // GET終了
                            }
                        }

                        // Stops ffmpeg before the using block disposes the output stream it writes
                        // into.
                        task.Abort();
                        converter = null;
                    }
                }
                catch (Exception ex)
                {
                    // 接続エラーメッセージはグローバル定義しとく
                    msg = ex.ToString();
                }
            }
            while (reStartFlag);
            return msg;
        }

        /// <summary>
        /// Returns a new bitmap with contrast and brightness applied to every colour byte; the
        /// caller disposes it. Contrast is a squared percentage factor held as fixed point with 10
        /// fractional bits: out = ((v - 128) * c &gt;&gt; 10) + 128 + brightness, clamped to
        /// 0..255.
        /// </summary>
        private Bitmap BrightContrast(Bitmap sourceBitmap, int contrastLevel, int brightLevel)
        {
            // Locking as Format24bppRgb converts the source if it is stored in another format, so
            // the loop always sees blue, green, red byte triples.
            System.Drawing.Imaging.BitmapData sourceData = sourceBitmap.LockBits(new Rectangle(0, 0, sourceBitmap.Width, sourceBitmap.Height),
                                        System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            byte[] pixelBuffer = new byte[sourceData.Stride * sourceData.Height];

            System.Runtime.InteropServices.Marshal.Copy(sourceData.Scan0, pixelBuffer, 0, pixelBuffer.Length);

            sourceBitmap.UnlockBits(sourceData);

            // Level 0 gives factor 1.0 and, with brightness 0, leaves every byte unchanged. Level
            // 20 gives 1.44, or 1474 in fixed point, so a byte of 200 with brightness 10 becomes
            // (72*1474 >> 10) + 138 = 103 + 138 = 241. Level -100 gives 0, making every byte 128
            // plus brightness.
            double contrast = Math.Pow((100.0 + contrastLevel) / 100.0, 2);

            double contrast2 = contrast * 1024;

            int blue = 0, green = 0, red = 0;

            int iBias = brightLevel + 128;

            // Steps three bytes at a time across the whole buffer, row padding included. The last
            // group is skipped when fewer than three bytes are left.
            for (int k = 0; k + 2 < pixelBuffer.Length; k += 3)
            {
                blue = (((((pixelBuffer[k] - 128) * (int)contrast2) >> 10) + iBias));
                green = (((((pixelBuffer[k + 1] - 128) * (int)contrast2) >> 10) + iBias));
                red = (((((pixelBuffer[k + 2] - 128) * (int)contrast2) >> 10) + iBias));
                if (blue > 255)
                    blue = 255;
                else if (blue < 0)
                    blue = 0;
                if (green > 255)
                    green = 255;
                else if (green < 0)
                    green = 0;
                if (red > 255)
                    red = 255;
                else if (red < 0)
                    red = 0;
                pixelBuffer[k] = (byte)blue;
                pixelBuffer[k + 1] = (byte)green;
                pixelBuffer[k + 2] = (byte)red;


            }

            // The result is locked as 24bpp with the same width as the source, so its stride
            // matches and the whole buffer fits.
            Bitmap resultBitmap = new Bitmap(sourceBitmap.Width, sourceBitmap.Height);

            System.Drawing.Imaging.BitmapData resultData = resultBitmap.LockBits(new Rectangle(0, 0, resultBitmap.Width, resultBitmap.Height),
                                            System.Drawing.Imaging.ImageLockMode.WriteOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            System.Runtime.InteropServices.Marshal.Copy(pixelBuffer, 0, resultData.Scan0, pixelBuffer.Length);

            resultBitmap.UnlockBits(resultData);

            return resultBitmap;
        }


        /// <summary>
        /// Every four seconds, turns the counters filled by the readers and renderers into per-box
        /// rates for visible boxes and then zeroes those counters. Elapsed time is measured, not
        /// assumed, so a late wake-up does not inflate the rates.
        /// </summary>
        internal void CaliculateFpsAsync()
        {
            double elapsedSeconds;  //更新間隔の秒数
            DateTime preTime = DateTime.Now;

            while (!FM.ApplicationAbortFlag)
            {
                Thread.Sleep(4000); // 4000ms
                TimeSpan ts = (DateTime.Now - preTime);
                preTime = DateTime.Now;
                elapsedSeconds = ts.TotalMilliseconds / 1000;

                // Mbps計算
                float total = 0.0f;
                // Sum of the bit rates of all visible boxes, used as the base for each box's
                // share.
                for (int i = 0; i < GlobalVar.PicBoxMax; i++)
                {
                    if (FM.pictureBoxs[i].Visible)
                    {
                        total += (float)((FM.cRecvBytes[i] * 8 / elapsedSeconds / 1024 / 1024));
                    }
                }
                // With no traffic the total is set to 10000 so the share below divides by a
                // non-zero number and comes out as 0.
                if (total == 0) { total = 10000; }
                for (int i = 0; i < GlobalVar.PicBoxMax; i++)
                {
                    if (FM.pictureBoxs[i].Visible)
                    {
                        // DrawImageAsyncのサブスレッドでロックかかるので、カウントアップ処理第2階層でロックしています
                        lock (FM.cFrameRate) { FM.cFrameRate[i] = (int)Math.Round((FM.cFrameCount[i] / elapsedSeconds)); }
                        // Bytes become Mbps with 1024*1024 bits per megabit: 3,000,000 bytes in
                        // 4.0 s is 24,000,000 bits / 4 / 1,048,576, giving 5.7 Mbps.
                        lock (FM.cBitRate) { FM.cBitRate[i] = (float)Math.Round(((FM.cRecvBytes[i] * 8d / elapsedSeconds / 1024 / 1024)), 1); }
                        lock (FM.cFrameRate2) { FM.cFrameRate2[i] = (int)Math.Round((FM.cFrameCount2[i] / elapsedSeconds)); }
                        lock (FM.cBitRatePercent) { FM.cBitRatePercent[i] = (float)Math.Round((FM.cRecvBytes[i] * 8 / elapsedSeconds / 1024 / 1024 / total * 100), 0); }
                        // Counters are zeroed after all rates are computed, so each period starts
                        // again from zero.
                        lock (FM.cFrameCount) { FM.cFrameCount[i] = 0; }
                        lock (FM.cRecvBytes) { FM.cRecvBytes[i] = 0; }
                        lock (FM.cFrameCount2) { FM.cFrameCount2[i] = 0; }
                    }
                }
            }
        }

        // UIスレッドの動作をチェック（画面更新が画面更新されなくなることがあるので）
        internal void CheckUIThreadBusyAsync()
        {
            // Once a second, compares the time the form last recorded UI activity with now; after
            // more than 1 s without an update it logs the delay and calls RefreshForm on the UI
            // thread.
            while (!FM.ApplicationAbortFlag)
            {
                Thread.Sleep(1000);

                TimeSpan ts = DateTime.Now - FM.lastUIThreadTime;
                if (ts.TotalMilliseconds > 1000)
                {
                    System.Console.WriteLine("UI_Delay= " + ts.TotalMilliseconds);
                    try
                    {
                        // Invoke blocks this loop until the UI thread has run RefreshForm, so only
                        // one refresh is pending at a time.
                        FM.Invoke((MethodInvoker)(() =>
                        {
                            FM.RefreshForm(ts);
                        }));
                    }
                    catch (Exception)
                    {
                        // 終了時にコンストラクタ終了してInvokeで返答がなくてInvokeErrorになった場合に出る
                    }
                }
            }
        }

    }
}
