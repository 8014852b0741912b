using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using RestSharp;

namespace ServiceStackClient
{
    class Program
    {
        static void Main(string[] args)
        {
            var client = new RestClient("http://localhost:8088");
            var request = new RestRequest("/stream", Method.POST);

            request.AddParameter("OtherData1", "Value1");
            request.AddParameter("OtherData2", "Value2");

            request.AddHeader("Content-Length", int.MaxValue.ToString());
            
            // Paths resolve against the working directory, and ReadAllBytes throws if a file is
            // missing, so nothing is sent.
            var customJs = File.ReadAllBytes("../../Files/custom.js");
            var desert = File.ReadAllBytes("../../Files/Desert.jpg");

            // Adding files makes RestSharp send the form fields and files together as one
            // multipart body.
            request.AddFile("custom", customJs, "custom.js", "application/javascript");
            request.AddFile("Desert", desert, "Desert.jpg", "image/jpeg");
            // Execute reports failures on the response instead of throwing.
            var response = client.Execute(request);
            var content = response.Content;
        }
    }
}
