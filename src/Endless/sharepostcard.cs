/*
 * Shares a small screenshot with the store URL: it grabs the bottom-left 120×120 pixels of the
 * rendered frame, saves them as a PNG in persistent storage and passes that path to
 * SocialConnector.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.IO;

namespace Endless
{
    public class sharepostcard : MonoBehaviour
    {
        void Awake()
        {
            Application.CaptureScreenshot("screenShot.png");
        }
        public void OnShareButton()
        {
            Debug.Log("test");

            global::SingletonMonoBehaviour<SoundManager>.Instance.Play("tap", false, false, 1.0f);
            OnPushShare();
        }

        public void OnPushShare()
        {
            StartCoroutine(Share());
        }

        private IEnumerator Share()
        {
            Debug.Log("test");
            Application.CaptureScreenshot("screenShot.png");
            // ReadPixels needs the frame fully rendered, so reading waits until the end of the
            // frame.
            yield return new WaitForEndOfFrame();
            int width = 120;
            int height = 120;
            var tex = new Texture2D(width, height, TextureFormat.RGB24, false);
            // Reads from the screen's bottom-left corner into the texture's origin.
            tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
            tex.Apply();
            var pngData = tex.EncodeToPNG();
            // The texture is freed once its PNG bytes are in hand.
            Destroy(tex);
            string screenShotPath = Application.persistentDataPath + "/screenShot.png";
            File.WriteAllBytes(screenShotPath, pngData);

            string text = "share";
            string url = global::SingletonMonoBehaviour<Util>.Instance.STORE_URL;
            string texture_url = Application.persistentDataPath + "/screenShot.png";

            Debug.Log(text);
            SocialConnector.Share(text, url, texture_url);
        }

    }
}
