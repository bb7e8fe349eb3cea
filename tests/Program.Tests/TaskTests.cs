/*
 * Checks that ending a Task raises FinishTask exactly once with the task itself as sender. This
 * holds for a new task and for one copied through BinaryFormatter after rules and a subscriber
 * were attached.
 */
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using nongyecaiji;
using Xunit;

namespace Program.Tests
{
    public class TaskTests
    {
        /// <summary>
        /// Subscribes a recorder, ends the task, and requires exactly one call whose sender is the
        /// same instance.
        /// </summary>
        static void AssertEndRaisesFinishTaskOnce(Task task)
        {
            ArrayList senders = new ArrayList();
            task.FinishTask += delegate(object sender, CloseTaskEventArgs e) { senders.Add(sender); };
            task.EndMutile();
            Assert.Single(senders);
            Assert.Same(task, senders[0]);
        }

        [Fact]
        public void EndMutileRaisesFinishTaskOnceWithTheTask()
        {
            AssertEndRaisesFinishTaskOnce(new Task());
        }

        [Fact]
        public void TaskWithRulesSurvivesBinarySaveAndLoad()
        {
            Task task = new Task();
            Rule rule = new Rule();
            rule.Youxiangqian = "邮箱：";
            task.TaskRule = rule;
            ArrayList postDatas = new ArrayList();
            postDatas.Add(new PostData("keyword", "农业"));
            task.UrlRule = new CompanyUrlRule("http://example.com/list?page=", "", "/company/", "\"",
                System.Text.Encoding.GetEncoding(936), 1, 1, new PostData("page", 1, 1), postDatas);
            // 保存前已有订阅者（如窗口）：订阅者不随任务保存
            ArrayList before = new ArrayList();
            task.FinishTask += delegate(object sender, CloseTaskEventArgs e) { before.Add(sender); };

            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, task);
            // Rewinds the stream, since deserializing from the end would find no data.
            stream.Position = 0;
            Task loaded = (Task)formatter.Deserialize(stream);

            AssertEndRaisesFinishTaskOnce(loaded);
            // The handler attached before saving never ran, so EndMutile on the copy reaches only
            // subscribers added after loading.
            Assert.Empty(before);
        }
    }
}
