/*
 * Provides the static HTTP plumbing behind EnvironmentClient: bearer-authenticated GET, PUT, POST,
 * PATCH and DELETE calls that return the response body as text, plus file download and upload.
 * Every call builds a short-lived HttpClient on one shared handler. Text requests pass the
 * response through CheckErrorResponse, which turns failure statuses into typed exceptions.
 * maxFileSize sets both the byte range of each ranged download request and the size above which
 * uploads switch to a partial-upload session of PATCHed slices closed by a POST. Failed downloads
 * and uploads report false or an empty string rather than throwing.
 */
#pragma warning disable 1591

using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Tekla.Environment.Api.ExceptionTypes;

namespace Tekla.Environment.Api.Client.Helpers
{
    internal static class HttpHelpers
    {
        /// <summary>
        /// The one handler under every HttpClient made here, so the calls reuse its connections; the
        /// clients leave it open. Cookies are off, so no call sends what the service set on another.
        /// </summary>
        private static readonly HttpClientHandler sharedHandler = new HttpClientHandler { UseCookies = false };

        /// <summary>
        /// 9,000,000 bytes serves as the range length per ranged download request, the largest file
        /// sent in one PUT, and the slice size of batched uploads.
        /// </summary>
        private const int maxFileSize = 9000000;

        internal static async Task<string> GetAsync(string fullApiUrl, string bearerToken)
        {

            // Passing false keeps the shared handler open when this client goes away, so later
            // calls can still use it.
            HttpClient client = new(sharedHandler, false);

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);

            HttpResponseMessage response = await client.GetAsync(fullApiUrl);

            // The body is read before the status check so that an error exception can include it.
            var responseData = await response.Content.ReadAsStringAsync();
            CheckErrorResponse(response, fullApiUrl, responseData);
            return responseData;
        }
        internal static string Get(string fullApiUrl, string bearerToken)
        {
            var client = new HttpClient(sharedHandler, false);

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);

            // Task.Run moves the async call onto the thread pool before the blocking Wait, so it
            // does not have to resume on the caller's synchronization context. A failure inside
            // comes out of Wait wrapped in an AggregateException.
            var responseTask = Task.Run(() => client.GetAsync(fullApiUrl));
            responseTask.Wait();
            var response = responseTask.Result;

            var responseDataTask = Task.Run(() => response.Content.ReadAsStringAsync());
            responseDataTask.Wait();
            string responseData = responseDataTask.Result;

            // Status errors from this check are thrown directly, not wrapped.
            CheckErrorResponse(response, fullApiUrl, responseData);
            return responseData;
        }

        internal static async Task<string> PutAsync(string fullApiUrl, string bearerToken, string jsonBody)
        {
            HttpClient client = new(sharedHandler, false);

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);
            StringContent content = new(jsonBody, Encoding.UTF8, "application/json");

            HttpResponseMessage response = await client.PutAsync(fullApiUrl, content);

            var responseData = await response.Content.ReadAsStringAsync();
            CheckErrorResponse(response, fullApiUrl, responseData);
            return responseData;
        }

        internal static async Task<string> PostAsync(string fullApiUrl, string bearerToken, string jsonBody)
        {
            HttpClient client = new(sharedHandler, false);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);
            StringContent content = new(jsonBody, Encoding.UTF8, "application/json");
            HttpResponseMessage response = await client.PostAsync(fullApiUrl, content);

            var responseData = await response.Content.ReadAsStringAsync();
            CheckErrorResponse(response, fullApiUrl, responseData);
            return responseData;
        }
        /// <summary>
        /// PostAsync that also sends the caller's API key in the x-api-key header.
        /// </summary>
        internal static async Task<string> PostAsync(string fullApiUrl, string bearerToken, string jsonBody, string apiKey)
        {
            HttpClient client = new(sharedHandler, false);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);
            if (!string.IsNullOrEmpty(apiKey))
            {
                // The header is added only for a non-empty key. The bearer token is sent either
                // way.
                client.DefaultRequestHeaders.Add("x-api-key", apiKey);
            }
            StringContent content = new(jsonBody, Encoding.UTF8, "application/json");
            HttpResponseMessage response = await client.PostAsync(fullApiUrl, content);

            var responseData = await response.Content.ReadAsStringAsync();
            CheckErrorResponse(response, fullApiUrl, responseData);
            return responseData;
        }

        internal static async Task<string> PatchAsync(string fullApiUrl, string bearerToken, string jsonBody, string mediaType = "application/json")
        {
            HttpClient client = new(sharedHandler, false);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);
            // The PATCH is sent through SendAsync with a request built by hand. mediaType sets the
            // body's content type and defaults to JSON.
            HttpRequestMessage request = new(new HttpMethod("PATCH"), fullApiUrl)
            {
                Content = new StringContent(jsonBody, Encoding.UTF8, mediaType)
            };
            HttpResponseMessage response = await client.SendAsync(request);

            var responseData = await response.Content.ReadAsStringAsync();
            CheckErrorResponse(response, fullApiUrl, responseData);
            return responseData;
        }

        internal static Task<string> DeleteAsync(string fullApiUrl, string bearerToken)
        {
            // Passes a null body, which the overload below treats as no content at all.
            return DeleteAsync(fullApiUrl, null, bearerToken);
        }

        /// <summary>
        /// DELETE with an optional JSON body naming what to remove.
        /// </summary>
        internal static async Task<string> DeleteAsync(string fullApiUrl, string jsonBody, string bearerToken)
        {
            HttpClient client = new(sharedHandler, false);
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);
            HttpRequestMessage request = new(HttpMethod.Delete, fullApiUrl);
            if (jsonBody != null)
            {
                request.Content = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            }
            HttpResponseMessage response = await client.SendAsync(request);

            var responseData = await response.Content.ReadAsStringAsync();
            CheckErrorResponse(response, fullApiUrl, responseData);
            return responseData;
        }

        internal static async Task<bool> DownloadFileAsync(string fullApiUrl, string destinationDirectory, string fileName)
        {
            HttpClient client = new(sharedHandler, false);
            // No Authorization header is set here. The URL, such as the one returned by the
            // downloadUrl endpoint, is fetched as given.
            HttpResponseMessage response = await client.GetAsync(fullApiUrl);

            if (response.IsSuccessStatusCode)
            {
                // The whole file is buffered in memory and written in one go. A non-success status
                // returns false without reading the body.
                byte[] responseBodyBytes = await response.Content.ReadAsByteArrayAsync();

                string destinationFile = Path.Combine(destinationDirectory, fileName);

                return ByteArrayToFile(destinationFile, responseBodyBytes);

          }

            return false;
        }

        internal static async Task<bool> ChunkDownloadFileAsync(string fullApiUrl, string brimetoAccessToken, string destinationDirectory)
        {
            HttpClient client = new(sharedHandler, false);

            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", brimetoAccessToken);

            bool needMore = true;
            MemoryStream ms = new MemoryStream();  
            int i = 0;
            HttpResponseMessage response;
            do
            {
                // Request i asks for bytes i*9,000,000 through (i+1)*9,000,000-1 inclusive, and
                // each reply is appended to ms in order.
                client.DefaultRequestHeaders.Range = new RangeHeaderValue(i * maxFileSize, ((i + 1) * maxFileSize) - 1);
                response = await client.GetAsync(fullApiUrl);

              
           
            if (response.IsSuccessStatusCode)
            {
                Stream responseStream = await response.Content.ReadAsStreamAsync();

                responseStream.CopyTo(ms);

            }
            else
            {
                return false;
            }


              response.Content.Headers.TryGetValues("Content-Range", out var contentRange);

              // The regex takes the total after the slash of a header such as "bytes
              // 0-8999999/20000000", which gives 20000000.
              String totalLengthString = Regex.Match(contentRange.First(), "(?<=^bytes\\s[0-9]+\\-[0-9]+/)([0-9]+)$").Value;

              i++;

              // For a 20,000,000-byte file: after i=1, 8,999,999 < 20,000,000, so the loop runs
              // again. After i=2, 17,999,999 < 20,000,000, so it runs again. After i=3, 26,999,999
              // is not below the total, so three requests were made.
              needMore = i * maxFileSize - 1 < int.Parse(totalLengthString);

            } while (needMore);

            if (response.IsSuccessStatusCode)
            {
                response.Content.Headers.TryGetValues("Content-Disposition", out var headerValue);

                byte[] responseBodyBytes = ms.ToArray();

                // The file name comes from the last reply's Content-Disposition. Path.GetFileName
                // keeps only the final name component, and an empty, "." or ".." name returns
                // false before anything is written.
                ContentDispositionHeaderValue disposition = ContentDispositionHeaderValue.Parse(headerValue.First());
                string fileName = Path.GetFileName(disposition.FileName);
                if (string.IsNullOrEmpty(fileName) || fileName == "." || fileName == "..")
                {
                    return false;
                }

                string destinationFile = Path.Combine(destinationDirectory, fileName);

                return ByteArrayToFile(destinationFile, responseBodyBytes);

            }

            return false;
        }

        internal static async Task<string> UploadFileAsync(string apiUrl, string apiQuery, string brimetoAccessToken, string filePath, string propertyForEndPoint = "file")
        {
            FileInfo fileInfo = new FileInfo(filePath);

            // Files up to 9,000,000 bytes go as one multipart PUT to apiUrl + apiQuery. Larger
            // files take the batched path.
            if (fileInfo.Length <= maxFileSize)
            {
                FileStream fileToUpload = File.OpenRead(filePath);

                HttpContent fileStreamContent = new StreamContent(fileToUpload);

                HttpClient client = new(sharedHandler, false);
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", brimetoAccessToken);
                using (var formData = new MultipartFormDataContent())
            {
                
                formData.Add(fileStreamContent, propertyForEndPoint, Path.GetFileName(filePath));
                    var response = await client.PutAsync( apiUrl + apiQuery, formData);

                    if (!response.IsSuccessStatusCode)
                    {
                        // A non-success status returns an empty string instead of throwing, and
                        // callers treat empty as failure.
                        return string.Empty;
                    }

                    return await response.Content.ReadAsStringAsync();
                }
            }

            return await UploadFileAsyncInBatches(apiUrl, apiQuery, brimetoAccessToken, filePath, propertyForEndPoint);
        }

        private static async Task<string> UploadFileAsyncInBatches(string apiUrl, string apiQuery, string brimetoAccessToken, string filePath, string propertyForEndPoint = "file")
        {
            string fullApiUrl = apiUrl + "partialupload/" + apiQuery;
            // The session opens with a GET on partialupload/ plus the same query. Its body is the
            // upload reference used for every slice and for the finalizing POST.
            string uploadRef = await GetAsync(fullApiUrl, brimetoAccessToken);

            long fileSize = new FileInfo(filePath).Length;

            using FileStream fileToUpload = File.OpenRead(filePath);

            // A 20,000,000-byte file gives curIdx 0, 9,000,000 and 18,000,000: three PATCHes, the
            // last one trimmed to 2,000,000 bytes.
            for (int curIdx = 0; curIdx < fileSize; curIdx += maxFileSize)
            {
                byte[] fileBytes = new byte[maxFileSize];
                int actualUploadSize = fileToUpload.Read(fileBytes, 0, maxFileSize);

                // When Read returns fewer bytes than the buffer holds, only those bytes are copied
                // out, so no zero padding is sent.
                if (actualUploadSize != maxFileSize)
                {
                    byte[] actualBytes = new byte[actualUploadSize];
                    Array.Copy(fileBytes, actualBytes, actualUploadSize);
                    fileBytes = actualBytes;
                }

                var formData = new MultipartFormDataContent
                {
                    { new ByteArrayContent(fileBytes), propertyForEndPoint, Path.GetFileName(filePath) }
                };

                HttpRequestMessage request = new HttpRequestMessage(new HttpMethod("PATCH"), apiUrl + "partialupload/" + uploadRef)
                {
                    Content = formData
                };

                HttpClient client = new HttpClient(sharedHandler, false);
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", brimetoAccessToken);

                var response = await client.SendAsync(request);

                // The first failing slice ends the upload with an empty string, and the session is
                // not finalized.
                if (!response.IsSuccessStatusCode)
                {
                    return string.Empty;
                }
            }

            HttpClient finalizeClient = new HttpClient(sharedHandler, false);
            finalizeClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", brimetoAccessToken);

            // Finalizing reuses the opening URL with uploadRef added as a query parameter, sent as
            // a POST with no body. Its reply body is the method's result.
            string finalizeUrl = fullApiUrl + "&uploadRef=" + uploadRef;
            var finalResponse = await finalizeClient.PostAsync(finalizeUrl, null);

            var responseData = await finalResponse.Content.ReadAsStringAsync();
            CheckErrorResponse(finalResponse, finalizeUrl, responseData);
            return responseData;
          }

        #region private methods

        /// <summary>
        /// Creates or overwrites the file. Any IO error is written to the console and reported as
        /// false.
        /// </summary>
        private static bool ByteArrayToFile(string fileName, byte[] byteArray)
        {
            try
            {
                using var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                fs.Write(byteArray, 0, byteArray.Length);
                return true;
            }
            catch (Exception exception)
            {
                Console.WriteLine("Exception caught in process: {0}", exception);
                return false;
            }
        }

        private static void CheckErrorResponse(HttpResponseMessage response, string url, string responseData)
        {
            if (!response.IsSuccessStatusCode)
            {
                // A 401 becomes TokenExpiredException or TokenInvalidException only when the
                // WWW-Authenticate header carries the matching text. Otherwise it falls through to
                // BadRequestException.
                if (response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    HttpResponseHeaders headers = response.Headers;
                    if (headers.TryGetValues("WWW-Authenticate", out var header))
                    {
                        string headerContent = header.First();
                        if (headerContent.Contains("The token expired at"))
                        {
                            throw new TokenExpiredException();
                        }
                        else if (headerContent.Contains("Invalid token"))
                        {
                            throw new TokenInvalidException();
                        }
                    }

                }

                // A 404 maps to InvalidApiUrlException, so a wrong id in a path surfaces the same
                // way as a wrong base URL.
                if (response.StatusCode == HttpStatusCode.NotFound)
                {
                    throw new InvalidApiUrlException();
                }

                string reason = response.ReasonPhrase;
                // Every other failure throws a BadRequestException whose message ends with the
                // response body, which EnvironmentClient.CreateEnvAsync matches against.
                throw new BadRequestException(reason + " for " + url + " => " + responseData);
            }
        }

        #endregion
    }
}

#pragma warning restore 1591
