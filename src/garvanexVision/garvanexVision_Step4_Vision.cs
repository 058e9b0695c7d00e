/*
 * Runs text detection through the Google Cloud Vision client on a local image, authenticating with
 * a service-account JSON key file. It returns one string: "결과:" followed by the annotations line
 * by line, or "오류:" followed by the exception text. GetStringFromImgVision passes that string out
 * through sTransResult.
 */
using System;
using System.Text;

using Google.Cloud.Vision.V1;
using Google.Apis.Auth.OAuth2;
using Grpc.Auth;
using Grpc.Core;

namespace WelraLix.garvanexVision
{
    class garvanexVision_Step4_Vision
    {
        public void GetStringFromImgVision(
                   string sMallKind, string sMallID, string sProdInc, string sCinc, string sImgKind
                 , string sJsonPath, string sFilePath, bool bVisionAlwaysRun, out string sTransResult)
        {
            bVisionAlwaysRun = true;

            bool bYesEditImgDone = false;
            string sEditResultPath = string.Empty;

            //PostSelf 전용 이미지를 사용할 수 있으므로 
            //사용자가 원하는 경우에만 이미지 변환기능을 실행한다.
            if (bVisionAlwaysRun == false &&
                   bYesEditImgDone == true && sEditResultPath.Length > 0)
            {
                //이거는 이미지로고작업을 해서, 생성된 이미지가 있을때는 이미지를 읽는 작업이 다시 실행되는 것을 
                //방지하기 위함임
                sTransResult = sEditResultPath;
                return;
            }

            sTransResult = GetStringFromImgVision_Main(sJsonPath, sFilePath);
        }

        public string GetStringFromImgVision_Main(string sJsonPath, string sFilePath)
        {
            var sbView = new StringBuilder();
            string sResult = string.Empty;

            try
            {
                // The key file's credential is scoped to the client's default scopes and used for
                // a gRPC channel to the default endpoint.
                var credential = GoogleCredential.FromFile(sJsonPath).
                                    CreateScoped(ImageAnnotatorClient.DefaultScopes);
                var channel = new Channel(ImageAnnotatorClient.DefaultEndpoint.ToString(),
                                            credential.ToChannelCredentials());

                var client = ImageAnnotatorClient.Create(channel);

                // This Image is the Vision API type, not System.Drawing; FromFile reads the file's
                // bytes for upload.
                Image image = Image.FromFile(sFilePath);

                foreach (EntityAnnotation annotation in client.DetectText(image))
                {
                    // Each annotation with a description is appended whole through ToString, which
                    // gives its protobuf JSON form including bounds, not just the text.
                    if (annotation.Description != null)
                    {
                        //TEXT(EntityAnnotation) 만 사용함
                        string sText_tmp = annotation.ToString(); 
                        sbView.AppendLine(sText_tmp);
                    }
                }

                sResult = "결과:" + sbView.ToString();
            }
            catch (Exception ex)
            {
                // Missing key files, network errors and unreadable images all end here; callers
                // tell success from failure by the prefix.
                sResult = "오류:" + ex.ToString();
            }
   
            return sResult;
        }
    }
}
