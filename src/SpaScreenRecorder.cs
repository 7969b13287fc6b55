using System;
using System.IO;
using System.Threading;
using System.Text;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class SpaScreenRecorder:MonoBehaviour
{
    public string folder;
    public string PicName;
    private Rect rect;
    private RenderTexture renderTexture;
    private Texture2D screenShot;
    private int counter;
    private bool captureScreenshot;
    private bool captureVideo;
    public AudioClip CameraPicClickSound;
    private Camera myCamera;
    public enum Format
    {
        RAW,
        JPG,
        PNG,
        PPM}
;
    private Texture2D photoTexture;
    public int captureWidth = 1920;
    public int captureHeight = 1080;
    public GameObject[] hideGameObjects = new GameObject[] { };
    public bool optimizeForManyScreenshots = true;
    public Format format = Format.PPM;
    void Start()
    {
        this.myCamera = Camera.main;
        this.GetComponent<Button>().onClick.AddListener(() =>
            {
                takeScreenShot();
            });
    }



    /// <summary>
    /// Only the first call, or a call with an empty folder, scans the directory to seed counter;
    /// later calls reuse the folder.
    /// </summary>
    string uniqueFilename(int width, int height)
    {
        if (folder == null || folder.Length == 0)
        {
            folder = Application.persistentDataPath;
            folder += "/screenshots";

            // ensure the path is availble
            Directory.CreateDirectory(folder);


            // Count the files in the directory
            string mask = System.String.Format("screen_{0}x{1}*.{2}", width, height, format.ToString().ToLower());
            // Counts existing files such as screen_1920x1080*.ppm so the counter continues from
            // them.
            counter = Directory.GetFiles(folder, mask, SearchOption.TopDirectoryOnly).Length;
        }

        // build the filename
        string filename = System.String.Format("{0}/" + GameManager.Instance.PicName + ".{4}", folder, width, height, counter, format.ToString().ToLower());
        counter++;
        return filename;
    }

    public void takeScreenShot()
    {
        // hide optional game object if set
        if (hideGameObjects.Length > 0)
        {
            for (int i = 0; i < hideGameObjects.Length; i++)
            {
                hideGameObjects[i].SetActive(false);
            }
        }
        // The render texture and readback texture are created once and reused until
        // optimizeForManyScreenshots is false.
        if (this.renderTexture == null)
        {
            this.rect = new Rect(0, 0, captureWidth, captureHeight);
            this.renderTexture = new RenderTexture(captureWidth, captureHeight, 24);
            this.screenShot = new Texture2D(captureWidth, captureHeight, TextureFormat.RGB24, false);
        }
        Camera camera = this.myCamera;
        camera.targetTexture = this.renderTexture;
        // Renders the camera into the offscreen texture at captureWidth by captureHeight,
        // independent of screen size.
        camera.Render();
        RenderTexture.active = this.renderTexture;
        // ReadPixels reads from RenderTexture.active, so the texture must be made active first.
        this.screenShot.ReadPixels(this.rect, 0, 0);
        // The camera target and active texture are reset afterwards so normal screen rendering
        // resumes.
        camera.targetTexture = null;
        RenderTexture.active = null;
        string filename = this.uniqueFilename((int)this.rect.width, (int)this.rect.height);
        byte[] fileHeader = null;
        byte[] fileData = null;
        if (this.format == Format.RAW)
        {
            //create raw data array and copy in the image bytes
            fileData = this.screenShot.GetRawTextureData();
        }
        else if (this.format == Format.PNG)
        {
            //create a png
            fileData = this.screenShot.EncodeToPNG();
        }
        else if (this.format == Format.JPG)
        {
            //create a jpeg
            fileData = this.screenShot.EncodeToJPG();
        }
        else
        {
            //create a ppm - this is a raw format that has a very simple ascii header followed by the colour components separated by white space
            string ppmHeader = string.Format("P6\n{0} {1}\n255\n", this.rect.width, this.rect.height);
            fileHeader = System.Text.Encoding.ASCII.GetBytes(ppmHeader);
            //create raw data array and copy in the image bytes
            fileData = this.screenShot.GetRawTextureData();
        }

        // photoTexture is a copy of screenShot, so loading it leaves screenShot's RGB24 format
        // alone, and ScreenShotEffect can still use it after screenShot is set to null.
        photoTexture = new Texture2D(captureWidth, captureHeight);
        photoTexture.LoadImage(screenShot.EncodeToPNG());
        this.startBackgroundFileWriter(filename, fileHeader, fileData);

        if (hideGameObjects.Length > 0)
        {
            for (int i = 0; i < hideGameObjects.Length; i++)
            {
                hideGameObjects[i].SetActive(true);
            }
        }

        // Destroy the resources immediately if not required
        if (!this.optimizeForManyScreenshots)
        {
            GameObject.Destroy(this.renderTexture);
            this.renderTexture = null;
            this.screenShot = null;
        }
        ScreenShotEffect();
    }

    void ScreenShotEffect()
    {
        GameObject pic = new GameObject();
        pic.AddComponent(typeof(SpriteRenderer));
        pic.transform.localPosition = new Vector3(0f, -0.42f, 0f);
        pic.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
        // The sprite rect uses captureWidth and captureHeight, so they must match the texture
        // size.
        pic.GetComponent<SpriteRenderer>().sprite = Sprite.Create(photoTexture, new Rect(0, 0, captureWidth, captureHeight), new Vector2(0.5f, 0.5f), 100.0f);
        pic.GetComponent<SpriteRenderer>().sortingLayerName = "default";
        pic.GetComponent<SpriteRenderer>().sortingOrder = 1000;
        // Jumps twice in place over 1 s, shrinks to zero in 0.2 s, then destroys itself.
        pic.transform.DOJump(pic.transform.position, 1f, 2, 1f).OnComplete(() =>
            {
                pic.transform.DOScale(0f, 0.2f).OnComplete(() =>
                    {
                        GameObject.Destroy(pic);
                    });
            });
    }

    #region FILE WRITING
    /**
 * Write the file to disk as a background operation
 * This prevents frame rate hiccups when capturing the screen
 */
    private void startBackgroundFileWriter(string filename, byte[] header, byte[] data)
    {
        // The file is written on a separate thread so encoding output is not written during the
        // frame; the byte arrays are captured by the closure.
        Thread fileWriter = new Thread(() =>
            {

                using (FileStream fs = File.Create(filename))
                {
                    if (header != null)
                        fs.Write(header, 0, header.Length);

                    fs.Write(data, 0, data.Length);
                    fs.Close();
                }
                Debug.Log(String.Format("Wrote screenshot {0} of size {1}", filename, data.Length));
            });

        fileWriter.Start();

    }
    #endregion
}
