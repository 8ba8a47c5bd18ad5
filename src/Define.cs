/*
 * Declares plain value types that have only public fields and no methods. They hold camera
 * connection settings, per-camera-type command strings, custom button layout, free camera
 * placement, image adjustments, sequence entries and a start rectangle. Because they are structs,
 * assigning one copies its fields, so changing the copy leaves the source unchanged. Nothing here
 * checks any value, and every camera setting, including ports and frame rates, is stored as a
 * string for the reading code to parse.
 */
namespace ElveLia
{
    /// <summary>
    /// Every field is a string, so a default instance holds null in each of them rather than empty
    /// strings.
    /// </summary>
    public struct StCamList
    {
        //対象のカメラ
        public string CamType;

        //カメラのURL
        public string URL;

        //カメラのポート
        public string Port;

        //解像度
        public string Res;

        //解像度２(mjpeg利用時用）
        public string Res2;

        //fps
        public string Fps;

        //fps2(mjpeg利用時用)
        public string Fps2;

        //ストリーム
        public string Stream;

        //ストリーム2(mjpeg利用時用)
        public string Stream2;

        //Codec
        public string Codec;

        //Codec2
        public string Codec2;

        //Rtsp
        public string Rtsp;

        //PortRtsp
        public string PortRtsp;

        //ユーザ名
        public string User;

        //認証方法
        public string Auth;

        //パスワード
        public string Pass;

        //タイトル
        public string Title;

        //CGI
        public string CGI;

        //CGI2
        public string CGI2;
    }

    /// <summary>
    /// Command strings for one camera type. Pan, tilt, zoom and manual focus each get a MouseDown
    /// string and a MouseUp string. Preset, home, auto focus, brightness and IR get only a
    /// MouseDown string. Area zoom, click centre and wheel zoom have neither suffix.
    /// </summary>
    public struct StCamTypeList
    {
        //対象のカメラ
        public string CamType;

        //MJPEGのCGI(ノード指定)
        public string MJpegCGI;

        //H264のCGI(ノード指定)
        public string H264CGI;

        //H265のCGI(ノード指定)
        public string H265CGI;

        //左
        public string PtzLeft_MouseDown;
        /// <summary>
        /// Each _MouseUp field pairs with the _MouseDown field directly above it.
        /// </summary>
        public string PtzLeft_MouseUp;

        //右
        public string PtzRight_MouseDown;
        public string PtzRight_MouseUp;

        //上
        public string PtzUp_MouseDown;
        public string PtzUp_MouseUp;

        //下
        public string PtzDown_MouseDown;
        public string PtzDown_MouseUp;

        //ズームイン
        public string PtzZoomIn_MouseDown;
        public string PtzZoomIn_MouseUp;

        //ズームアウト
        public string PtzZoomOut_MouseDown;
        public string PtzZoomOut_MouseUp;

        //プリセット
        public string PtzPreset_MouseDown;

        //ホーム
        public string PtzHome_MouseDown;

        //フォーカスAuto
        public string PtzFocusAuto_MouseDown;

        //フォーカスNear
        public string PtzFocusNear_MouseDown;
        public string PtzFocusNear_MouseUp;

        //フォーカスFar
        public string PtzFocusFar_MouseDown;
        public string PtzFocusFar_MouseUp;

        //輝度down
        public string PtzBrightDown_MouseDown;

        //輝度Reset
        public string PtzBrightReset_MouseDown;

        //輝度up
        public string PtzBrightUp_MouseDown;

        //IR-ON
        public string PtzIROn_MouseDown;

        //IR-OFF
        public string PtzIROff_MouseDown;

        //ズームイン(拡大移動)
        public string PtzAreaZoom;

        //ズームイン(中央移動)
        public string PtzClickCenter;

        //ズームイン(マウスホイール利用)
        public string PtzZoomIn_MouseWheel;

        //ズームアウト(マウスホイール利用)
        public string PtzZoomOut_MouseWheel;
    }

    /// <summary>
    /// Position and size are floats, and one button carries a CGI path with its own user and
    /// password alongside a separate WSH path.
    /// </summary>
    public struct StCustomButton
    {
        //テキスト
        public string Text;

        //左
        public float Left;

        //上
        public float Top;

        //幅
        public float Width;

        //高さ
        public float Height;

        //対象カメラ
        public string CamID;

        //CGIのパス
        public string ActionCGI;

        //CGIのユーザ名
        public string CGIUser;

        //CGIのパスワード
        public string CGIPass;

        //WSHのパス
        public string ActionWSH;
    }

    /// <summary>
    /// The float rectangle uses the short names X, Y, W and H, where StCustomButton uses Left, Top,
    /// Width and Height.
    /// </summary>
    public struct StFreeCam
    {
        //左
        public float X;

        //上
        public float Y;
 
        //幅
        public float W;
       
        //高さ
        public float H;
    }

    /// <summary>
    /// In a default instance ZoomMagnification is 0, not 1, and Brightness and Contrast are also 0.
    /// </summary>
    public struct StImageEffect
    {
        //輝度
        public int Brightness;

        //コントラスト
        public int Contrast;

        //ズーム倍率
        public float ZoomMagnification;

        //ズームの基準座標X
        public float ZoomBaseX;

        //ズームの基準座標Y
        public float ZoomBaseY;
    }

    /// <summary>
    /// Both fields are int and default to 0; no range is enforced on either.
    /// </summary>
    public struct StSeqList
    {
        public int MultiWindowIndex;
        public int SeqSec;
    }

    /// <summary>
    /// An integer rectangle, unlike the float rectangles in StCustomButton and StFreeCam.
    /// </summary>
    public struct StStartPosition
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;
    }

}
