/*
 * Builds a Task with a text rule and a URL rule, writes it to a file with BinaryFormatter, reads
 * it back into a new object, then ends the loaded copy so its FinishTask event fires.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using nongyecaiji;

namespace SaveTask
{
    /// <summary>
    /// 示例：建一个采集任务，保存到文件，读回后结束它
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Rule rule = new Rule();
            rule.Rulename = "企业名录";
            rule.Youxiangqian = "邮箱：";
            rule.Youxianghou = "<";

            PostData page = new PostData("page", 1, 1);
            ArrayList postDatas = new ArrayList();
            postDatas.Add(new PostData("keyword", "农业"));
            CompanyUrlRule urlRule = new CompanyUrlRule("http://example.com/list?page=", "", "/company/", "\"",
                System.Text.Encoding.UTF8, 1, 1, page, postDatas);

            Task task = new Task();
            task.TaskName = "农业企业";
            task.TaskRule = rule;
            task.UrlRule = urlRule;

            // The first command-line argument, if any, names the file, and File.Create below
            // overwrites an existing one.
            string fileName = args.Length > 0 ? args[0] : "task.dat";
            BinaryFormatter formatter = new BinaryFormatter();
            using (FileStream stream = File.Create(fileName))
            {
                formatter.Serialize(stream, task);
            }
            // The size is read after the using block has closed the stream, so every written byte
            // is counted.
            Console.WriteLine("任务已保存到 {0}，{1} 字节", fileName, new FileInfo(fileName).Length);

            Task loaded;
            using (FileStream stream = File.OpenRead(fileName))
            {
                loaded = (Task)formatter.Deserialize(stream);
            }
            // The handler is attached to the loaded object after loading, and it prints True when
            // the sender is that same object.
            loaded.FinishTask += delegate(object sender, CloseTaskEventArgs e)
            {
                Console.WriteLine("FinishTask 已调用，sender 是读回的任务：{0}", sender == loaded);
            };
            loaded.EndMutile();
        }
    }
}
