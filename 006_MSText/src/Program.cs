/*
 * Runs one text-extraction job named on the command line and reports the outcome through the
 * process exit code. It drops the executable name from the raw command line, reads the first
 * remaining character as a base-folder selector and the rest as a job folder name. It reads
 * Document.CBMSText from that folder and hands the path to Utilities.DeleteFile before
 * deserializing it. The first serialized string picks one of two extractors. On failure it writes
 * the exception to Results.CBMSText in the same folder and sets the exit code to Failed.
 */
using System;
using System.IO;

using RaltaVik;

using RaltaVik.Exceptions;

using MiroNor;

using EvlaNia.Actions;
using EvlaNia.Actions.Extract.Extract.Text;
using EvlaNia.Actions.Extract.Extract.TextHiAcc;
using EvlaNia.Environment;

namespace MS_Text
{
    class Program
    {
        /// <summary>
        /// The Main method reports success or failure through these values only, never with console
        /// output.
        /// </summary>
        private enum ExitCode
        {
            Success = 0
            , Failed = 1
        }

        static void Main()
        {
            try
            {
                // Success is set first, so only the outer catch can turn the exit code into
                // Failed.
                Environment.ExitCode = (int)ExitCode.Success;

                // 入力文字列
                String inputWord = Environment.CommandLine;

                // EXE名を捨てる。呼び出しは原則, フルパスだが, 怪しい場合も捨てられたらいいな.
                if (inputWord[0] == '\"')
                {
                    // フルパスの場合
                    inputWord = inputWord.Substring(inputWord.Substring(1).IndexOf('\"') + 2);
                }
                else
                {
                    // フルパスじゃない場合
                    int commandStrPos = inputWord.IndexOf(' ');
                    // With no space there are no arguments, so the whole command line is kept and
                    // its first character is later read as the selector.
                    if (commandStrPos != -1)
                    {
                        inputWord = inputWord.Substring(commandStrPos + 1);
                    }

                }

                // 入力文字列のトリミング
                inputWord = inputWord.Trim();

                // 入力の一文字目を取り除き, フルパスを取得する
                string exeWorkingDir;
                // The first character selects the base folder: '0' means the MetaServer special
                // folder, anything else means the temp folder. The folder name follows it, after
                // a '\' or '/' separator where the caller's temp root left one ("1\Job7", "1Job7").
                if (inputWord[0] == '0')
                {
                    // Leading separators are trimmed so Path.Combine never treats the job folder
                    // as a rooted path that would replace the base folder.
                    exeWorkingDir = Path.Combine(MsEnvironment.GetSpecialName(MsEnvironment.SpecialName.ModuleDataDataDirectory, "MetaServer", ""), inputWord.Substring(1).TrimStart('\\', '/'));
                }
                else
                {
                    exeWorkingDir = Path.Combine(Path.GetTempPath(), inputWord.Substring(1).TrimStart('\\', '/'));
                }

                // This inner try exists so an error can be written into the job folder, which is
                // known only from this point on.
                try
                {
                    // ファイルから読み込んだ値を逆シリアル化する。

                    // ファイル群の取得
                    string path = Path.Combine(exeWorkingDir, "Document.CBMSText");
                    byte[] serializeDocument = File.ReadAllBytes(path);
                    Utilities.DeleteFile(path);

                    using (TextDeserializer serializeReader = new TextDeserializer(serializeDocument))
                    {
                        // The handler receives the reader already positioned just after this
                        // command string.
                        String command = serializeReader.ReadString();

                        switch (command)
                        {
                            case "ExtractText":
                                ExtractRuleExtractText.Text(exeWorkingDir, command, serializeReader);
                                break;
                            case "ExtractPaddleText":
                                ExtractRuleExtractTextHiAcc.Text(exeWorkingDir, command, serializeReader);
                                break;
                            default:
                                throw new DeserializeException("MS_Text", command);
                        }
                    }
                }
                catch (Exception e)
                {
                    // エラーの場合は伝えます
                    try {
                        string errorPath = Path.Combine(exeWorkingDir, "Results.CBMSText");
                        // The empty catch keeps a failed error write from hiding the original
                        // exception, which the following throw passes on unchanged.
                        ExternalExeException.Serialize(e, errorPath);
                    } catch {}

                    throw;
                }
            }
            catch
            {
                // Any exception ends here, leaving exit code 1 as the only failure signal.
                Environment.ExitCode = (int)ExitCode.Failed;
            }
        }
    }
}
