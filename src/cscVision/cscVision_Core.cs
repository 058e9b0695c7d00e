/*
 * Reads text from one image file with the Google Cloud Vision API. Credentials are loaded from a
 * service-account JSON file and scoped for Vision, a gRPC channel is opened to the default
 * endpoint, and each text annotation is appended as its own line. Exceptions inside are caught and
 * returned as text, so the caller always gets a string with either a result or an error prefix.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace WelraLix.cscVision
{
    class cscVision_Core
    {

        #region GetStringFromImgVision_Main

        public string GetStringFromImgVision_Main(string sJsonPath, string sFilePath)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            string sMsg = string.Empty;
            try
            {
                Google.Apis.Auth.OAuth2.GoogleCredential credential = Google.Apis.Auth.OAuth2.GoogleCredential.FromFile(sJsonPath).CreateScoped(Google.Cloud.Vision.V1.ImageAnnotatorClient.DefaultScopes);
                Google.Cloud.Vision.V1.ImageAnnotatorClient client = Google.Cloud.Vision.V1.ImageAnnotatorClient.Create(new Grpc.Core.Channel(Google.Cloud.Vision.V1.ImageAnnotatorClient.DefaultEndpoint.ToString(), Grpc.Auth.GoogleGrpcCredentials.ToChannelCredentials(credential)));

                var image = Google.Cloud.Vision.V1.Image.FromFile(sFilePath);

                foreach (var annotation in client.DetectText(image, null))
                {
                    if (annotation.Description != null)
                    {
                        // ToString on the annotation gives the whole annotation message, not only
                        // its Description text.
                        string sValue = annotation.ToString();
                        sb.AppendLine(sValue);
                    }
                }
                sMsg = "결과:" + sb.ToString();
            }
            catch (Exception ex)
            {
                sMsg = "오류:" + ex.ToString();
            }

            return sMsg;
        }
        #endregion

    }
}
