// Stand-in for the Azure AI services the Extract rules and Separate & Classify call (cloud services, not to be had here), an HTTP
// server bound to 127.0.0.1 answering them from what it is sent:
// - AI Vision read 3.2 (Extract Text (Azure AI Vision)): POST <endpoint>/vision/v3.2/read/analyze with a PDF;
// - Document Intelligence (Extract Text (Azure AI Document Intelligence)): POST
//   <endpoint>/documentintelligence|formrecognizer/documentModels/<model>:analyze?pages=..&features=.. with a PDF;
//   the layout (words, lines, spans, content) and, with the keyValuePairs feature, "Key: Value" lines as pairs;
// - Document Intelligence classify (Separate & Classify): POST <endpoint>/documentintelligence/documentClassifiers/<id>:analyze
//   ?_overload=classifyDocument&split=.. with a PDF; each page gets the document type of the classifier (given at start:
//   document type -> keyword) whose keyword its words hold most often (none: it goes with the page before); split=auto
//   makes one document of each run of pages of one type, perPage one of each page, none (default) one of the file;
//   a document's type is the one with the most hits on its pages (none at all: the first type), its confidence their share;
// - Language summarization (Format Azure AI Summarize): POST <endpoint>/language/analyze-text/jobs with the
//   analysis job; the summary is the first sentences of the document's text (extractive: sentenceCount
//   sentences; abstractive: one to four after summaryLength).
// Each POST is answered 202 with an Operation-Location whose GET gives the finished job. The PDF pages are
// rendered at 300 dpi by pdftoppm (poppler-utils) and read by Tesseract (tesseract-ocr); positions are in inches.
// A request without the subscription key given at start gets 401.
// Start: AzureAiServer.exe <port> <key> [<classifier id>/<document type>=<keyword> ...]
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using HttpReceiver;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AzureAiServer
{
    public class AzureAiServer
    {
        const int Dpi = 300;
        readonly LoopbackHttpServer server;
        readonly string key;
        readonly ConcurrentDictionary<string, JObject> results = new ConcurrentDictionary<string, JObject>();
        readonly IDictionary<string, IDictionary<string, string>> classifiers;

        /// <param name="classifiers">The classifiers the classify route knows: id -> (document type -> keyword).</param>
        public AzureAiServer(int port, string key, IDictionary<string, IDictionary<string, string>> classifiers = null)
        {
            this.key = key;
            this.classifiers = classifiers ?? new Dictionary<string, IDictionary<string, string>>();
            server = new LoopbackHttpServer(port, Handle);
        }

        /// <summary>The endpoint to set in the rules' server settings, e.g. http://127.0.0.1:8095</summary>
        public string Endpoint => server.Url.TrimEnd('/');

        public void Start() => server.Start();
        public void Stop() => server.Stop();

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: AzureAiServer.exe <port> <subscription key>");
                Environment.Exit(2);
            }
            var classifiers = args.Skip(2).Select(a => Regex.Match(a, "^([^/]+)/([^=]+)=(.+)$")).GroupBy(m => m.Groups[1].Value)
                .ToDictionary(g => g.Key, g => (IDictionary<string, string>)g.ToDictionary(m => m.Groups[2].Value, m => m.Groups[3].Value));
            var server = new AzureAiServer(int.Parse(args[0]), args[1], classifiers);
            server.Start();
            Console.WriteLine("Azure AI stand-in listening on " + server.Endpoint);
            Thread.Sleep(Timeout.Infinite);
        }

        Reply Handle(ReceivedRequest request)
        {
            if (request.Headers["Ocp-Apim-Subscription-Key"] != key)
                return Error(401, "401", "Access denied due to invalid subscription key or wrong API endpoint.");
            if (request.Method == "GET")
                return results.TryGetValue(request.Path, out JObject result) ? Json(200, result) : Error(404, "NotFound", "Resource not found.");
            if (request.Method != "POST") return Error(405, "MethodNotAllowed", request.Method);

            JObject job;
            string location;
            var match = Regex.Match(request.Path, "^/(documentintelligence|formrecognizer)/documentModels/([^/:]+):analyze$");
            var classify = Regex.Match(request.Path, "^/documentintelligence/documentClassifiers/([^/:]+):analyze$");
            if (request.Path == "/vision/v3.2/read/analyze")
            {
                if (!IsPdf(request.Body)) return Error(400, "InvalidImage", "The input data is not a valid image or PDF.");
                job = Read(Ocr(request.Body, null));
                location = "/vision/v3.2/read/analyzeResults/";
            }
            else if (match.Success)
            {
                if (!IsPdf(request.Body)) return Error(400, "InvalidContent", "The file is corrupted or format is unsupported.");
                string pages = request.QueryString["pages"];
                int[] numbers = string.IsNullOrEmpty(pages) ? null : pages.Split(',').Select(int.Parse).ToArray();
                string features = request.QueryString["features"] ?? "";
                job = Analyze(match.Groups[2].Value, request.QueryString["api-version"], Ocr(request.Body, numbers), features.Split(',').Contains("keyValuePairs"));
                location = "/" + match.Groups[1].Value + "/documentModels/" + match.Groups[2].Value + "/analyzeResults/";
            }
            else if (classify.Success)
            {
                string id = classify.Groups[1].Value;
                if (!classifiers.TryGetValue(id, out IDictionary<string, string> types)) return Error(404, "NotFound", "Resource not found.");
                if (!IsPdf(request.Body)) return Error(400, "InvalidContent", "The file is corrupted or format is unsupported.");
                job = Classify(id, request.QueryString["api-version"], types, request.QueryString["split"] ?? "none", Ocr(request.Body, null));
                location = "/documentintelligence/documentClassifiers/" + id + "/analyzeResults/";
            }
            else if (request.Path == "/language/analyze-text/jobs")
            {
                job = Summarize(JObject.Parse(request.BodyText));
                location = "/language/analyze-text/jobs/";
            }
            else return Error(404, "404", "Resource not found.");

            location += Guid.NewGuid().ToString("D");
            results[location] = job;
            var reply = new Reply(202, "application/json", "");
            reply.Headers["Operation-Location"] = Endpoint + location + request.Query;
            return reply;
        }

        static Reply Json(int status, JToken body) => new Reply(status, "application/json; charset=utf-8", body.ToString(Formatting.None));

        static Reply Error(int status, string code, string message) =>
            Json(status, new JObject { ["error"] = new JObject { ["code"] = code, ["message"] = message } });

        static bool IsPdf(byte[] body) => body.Length > 4 && Encoding.ASCII.GetString(body, 0, 4) == "%PDF";

        static JObject Finished(JObject job)
        {
            string now = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture);
            job["status"] = "succeeded";
            job["createdDateTime"] = now;
            job["lastUpdatedDateTime"] = now;
            return job;
        }

        static JArray Box(OcrWord w) => new JArray(w.Left, w.Top, w.Right, w.Top, w.Right, w.Bottom, w.Left, w.Bottom);

        static JArray Box(IList<OcrWord> words) => Box(new OcrWord
        {
            Left = words.Min(w => w.Left), Top = words.Min(w => w.Top), Right = words.Max(w => w.Right), Bottom = words.Max(w => w.Bottom)
        });

        // AI Vision read 3.2

        static JObject Read(List<OcrPage> pages)
        {
            var readResults = new JArray(pages.Select(page => new JObject
            {
                ["page"] = page.Number, ["angle"] = 0.0, ["width"] = page.Width, ["height"] = page.Height, ["unit"] = "inch",
                ["lines"] = new JArray(page.Lines.Select(line => new JObject
                {
                    ["boundingBox"] = Box(line),
                    ["text"] = string.Join(" ", line.Select(w => w.Text)),
                    ["appearance"] = new JObject { ["style"] = new JObject { ["name"] = "other", ["confidence"] = 1.0 } },
                    ["words"] = new JArray(line.Select(w => new JObject { ["boundingBox"] = Box(w), ["text"] = w.Text, ["confidence"] = w.Confidence }))
                }))
            }));
            return Finished(new JObject { ["analyzeResult"] = new JObject { ["version"] = "3.2.0", ["modelVersion"] = "2022-04-30", ["readResults"] = readResults } });
        }

        // Document Intelligence analyze

        static JObject Analyze(string model, string apiVersion, List<OcrPage> pages, bool keyValuePairs)
        {
            var content = new StringBuilder();
            var pageArray = new JArray();
            var pairs = new JArray();
            JObject Span(int offset, int length) => new JObject { ["offset"] = offset, ["length"] = length };
            JArray Region(int page, IList<OcrWord> words) => new JArray(new JObject { ["pageNumber"] = page, ["polygon"] = Box(words) });
            foreach (var page in pages)
            {
                int pageStart = content.Length;
                var words = new JArray();
                var lines = new JArray();
                foreach (var line in page.Lines)
                {
                    if (content.Length > 0) content.Append('\n');
                    int lineStart = content.Length;
                    var offsets = new List<int>();
                    foreach (var word in line)
                    {
                        if (content.Length > lineStart) content.Append(' ');
                        offsets.Add(content.Length);
                        words.Add(new JObject { ["content"] = word.Text, ["polygon"] = Box(word), ["confidence"] = word.Confidence, ["span"] = Span(content.Length, word.Text.Length) });
                        content.Append(word.Text);
                    }
                    string text = content.ToString(lineStart, content.Length - lineStart);
                    lines.Add(new JObject { ["content"] = text, ["polygon"] = Box(line), ["spans"] = new JArray(Span(lineStart, text.Length)) });

                    // "Key: Value" on one line: the words up to the one ending in ':' are the key, the rest its value.
                    int keyEnd = line.FindIndex(w => w.Text.EndsWith(":"));
                    if (keyValuePairs && 0 <= keyEnd && keyEnd < line.Count - 1)
                    {
                        var keyWords = line.Take(keyEnd + 1).ToList();
                        var valueWords = line.Skip(keyEnd + 1).ToList();
                        string keyText = string.Join(" ", keyWords.Select(w => w.Text)).TrimEnd(':');
                        string valueText = string.Join(" ", valueWords.Select(w => w.Text));
                        pairs.Add(new JObject
                        {
                            ["key"] = new JObject { ["content"] = keyText, ["boundingRegions"] = Region(page.Number, keyWords), ["spans"] = new JArray(Span(offsets[0], keyText.Length)) },
                            ["value"] = new JObject { ["content"] = valueText, ["boundingRegions"] = Region(page.Number, valueWords), ["spans"] = new JArray(Span(offsets[keyEnd + 1], valueText.Length)) },
                            ["confidence"] = valueWords.Min(w => w.Confidence)
                        });
                    }
                }
                pageArray.Add(new JObject
                {
                    ["pageNumber"] = page.Number, ["angle"] = 0.0, ["width"] = page.Width, ["height"] = page.Height, ["unit"] = "inch",
                    ["words"] = words, ["lines"] = lines, ["spans"] = new JArray(Span(pageStart, content.Length - pageStart))
                });
            }
            var result = new JObject
            {
                ["apiVersion"] = apiVersion, ["modelId"] = model, ["stringIndexType"] = "textElements", ["content"] = content.ToString(),
                ["pages"] = pageArray, ["styles"] = new JArray()
            };
            if (keyValuePairs) result["keyValuePairs"] = pairs;
            return Finished(new JObject { ["analyzeResult"] = result });
        }

        // Document Intelligence classify

        static JObject Classify(string classifier, string apiVersion, IDictionary<string, string> types, string split, List<OcrPage> pages)
        {
            // Each page's hits: how often each type's keyword is one of its words.
            var documents = new List<(string Type, List<(OcrPage Page, Dictionary<string, int> Hits)> Pages)>();
            foreach (var page in pages)
            {
                var words = page.Lines.SelectMany(l => l).Select(w => w.Text.Trim('.', ',', ':', ';')).ToList();
                var hits = types.ToDictionary(t => t.Key, t => words.Count(w => string.Equals(w, t.Value, StringComparison.OrdinalIgnoreCase)));
                string type = hits.Values.Max() > 0 ? hits.OrderByDescending(h => h.Value).First().Key : null;
                var last = documents.LastOrDefault();
                bool sameDocument = documents.Count > 0 && (split == "none" || split == "auto" && (type == null || last.Type == null || type == last.Type));
                if (sameDocument) documents[documents.Count - 1] = (last.Type ?? type, last.Pages);
                else documents.Add((type, new List<(OcrPage, Dictionary<string, int>)>()));
                documents.Last().Pages.Add((page, hits));
            }
            var documentArray = new JArray(documents.Select(document =>
            {
                // The type with the most hits over the document's pages; its confidence is its share of all hits.
                var total = types.Keys.ToDictionary(t => t, t => document.Pages.Sum(p => p.Hits[t]));
                var best = total.OrderByDescending(t => t.Value).First();
                int all = total.Values.Sum();
                return new JObject
                {
                    ["docType"] = best.Key,
                    ["boundingRegions"] = new JArray(document.Pages.Select(p => new JObject
                    {
                        ["pageNumber"] = p.Page.Number, ["polygon"] = new JArray(0, 0, p.Page.Width, 0, p.Page.Width, p.Page.Height, 0, p.Page.Height)
                    })),
                    ["confidence"] = all == 0 ? 0.0 : Math.Round((double)best.Value / all, 3),
                    ["spans"] = new JArray()
                };
            }));
            var pageArray = new JArray(pages.Select(page => new JObject
            {
                ["pageNumber"] = page.Number, ["angle"] = 0.0, ["width"] = page.Width, ["height"] = page.Height, ["unit"] = "inch", ["spans"] = new JArray()
            }));
            return Finished(new JObject
            {
                ["analyzeResult"] = new JObject
                {
                    ["apiVersion"] = apiVersion, ["modelId"] = classifier, ["stringIndexType"] = "textElements", ["content"] = "",
                    ["pages"] = pageArray, ["documents"] = documentArray
                }
            });
        }

        // Language summarization

        static JObject Summarize(JObject job)
        {
            var items = new JArray();
            foreach (JObject task in job["tasks"])
            {
                string kind = (string)task["kind"];
                var parameters = task["parameters"] as JObject ?? new JObject();
                var documents = new JArray();
                foreach (JObject document in job["analysisInput"]["documents"])
                {
                    string text = (string)document["text"] ?? "";
                    var sentences = Regex.Matches(text, @"\S[^.!?]*[.!?]*").Cast<Match>().Where(m => m.Value.Trim().Length > 0).ToList();
                    var result = new JObject { ["id"] = document["id"], ["warnings"] = new JArray() };
                    if (kind == "AbstractiveSummarization")
                    {
                        string length = (string)parameters["summaryLength"];
                        int count = length == "oneSentence" ? 1 : length == "medium" ? 3 : length == "long" ? 4 : 2;
                        result["summaries"] = new JArray(new JObject { ["text"] = string.Join(" ", sentences.Take(count).Select(m => m.Value.Trim())) });
                    }
                    else
                    {
                        int count = (int?)parameters["sentenceCount"] ?? 3;
                        result["sentences"] = new JArray(sentences.Take(count).Select((m, i) => new JObject
                        {
                            ["text"] = m.Value.Trim(), ["rankScore"] = 1.0 - i / 10.0, ["offset"] = m.Index, ["length"] = m.Value.Trim().Length
                        }));
                    }
                    documents.Add(result);
                }
                items.Add(new JObject
                {
                    ["kind"] = kind + "LROResults", ["taskName"] = task["taskName"], ["status"] = "succeeded",
                    ["lastUpdateDateTime"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture),
                    ["results"] = new JObject { ["documents"] = documents, ["errors"] = new JArray(), ["modelVersion"] = "2024-08-01" }
                });
            }
            return Finished(new JObject
            {
                ["jobId"] = Guid.NewGuid().ToString("D"), ["displayName"] = job["displayName"], ["errors"] = new JArray(),
                ["tasks"] = new JObject { ["completed"] = items.Count, ["failed"] = 0, ["inProgress"] = 0, ["total"] = items.Count, ["items"] = items }
            });
        }

        // OCR: pdftoppm renders each page, Tesseract reads its words (TSV: level, page, block, paragraph, line, word, left, top, width, height, conf, text).

        class OcrWord
        {
            public string Text;
            public double Left, Top, Right, Bottom, Confidence;
        }

        class OcrLine : List<OcrWord> { }

        class OcrPage
        {
            public int Number;
            public double Width, Height;
            public List<OcrLine> Lines = new List<OcrLine>();
        }

        static List<OcrPage> Ocr(byte[] pdf, int[] pageNumbers)
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "azure-ai-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                string input = Path.Combine(dir, "in.pdf");
                File.WriteAllBytes(input, pdf);
                int count = int.Parse(Regex.Match(Run("pdfinfo", Quote(input)), @"Pages:\s+(\d+)").Groups[1].Value);
                var pages = new List<OcrPage>();
                foreach (int number in pageNumbers ?? Enumerable.Range(1, count).ToArray())
                {
                    if (number < 1 || number > count) continue;
                    string png = Path.Combine(dir, "p" + number);
                    Run("pdftoppm", $"-r {Dpi} -png -singlefile -f {number} -l {number} {Quote(input)} {Quote(png)}");
                    pages.Add(ReadPage(number, png + ".png"));
                }
                return pages;
            }
            finally { Directory.Delete(dir, true); }
        }

        static OcrPage ReadPage(int number, string png)
        {
            var page = new OcrPage { Number = number };
            using (var image = System.Drawing.Image.FromFile(png))
            {
                page.Width = Math.Round((double)image.Width / Dpi, 4);
                page.Height = Math.Round((double)image.Height / Dpi, 4);
            }
            string tsv = Run("tesseract", Quote(png) + " stdout --dpi " + Dpi + " tsv");
            string lineKey = null;
            foreach (string row in tsv.Split('\n').Skip(1))
            {
                string[] c = row.TrimEnd('\r').Split('\t');
                if (c.Length < 12 || c[0] != "5" || c[11].Trim().Length == 0) continue;
                string key = c[2] + "." + c[3] + "." + c[4];
                if (key != lineKey) page.Lines.Add(new OcrLine());
                lineKey = key;
                double left = int.Parse(c[6]), top = int.Parse(c[7]), width = int.Parse(c[8]), height = int.Parse(c[9]);
                page.Lines.Last().Add(new OcrWord
                {
                    Text = c[11].Trim(),
                    Left = Math.Round(left / Dpi, 4), Top = Math.Round(top / Dpi, 4),
                    Right = Math.Round((left + width) / Dpi, 4), Bottom = Math.Round((top + height) / Dpi, 4),
                    Confidence = Math.Round(Math.Max(0, double.Parse(c[10], CultureInfo.InvariantCulture)) / 100, 3)
                });
            }
            return page;
        }

        static string Quote(string path) => "\"" + path + "\"";

        static string Run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var process = Process.Start(start))
            {
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0) throw new Exception(program + " failed: " + error.Result);
                return output;
            }
        }
    }
}
