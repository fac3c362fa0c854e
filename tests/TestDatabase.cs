/*
 * Builds a fresh SQLite database for each test from the bundled schema.sql in a unique temporary
 * folder, then makes that folder the process working directory until Dispose restores it and
 * deletes the folder. The static helpers are meant to run in between: they insert groups and
 * persons through the application's DAOs, run parameterised SQL and pump UI messages while
 * polling. Test parallelization is switched off for the assembly because
 * Environment.CurrentDirectory is shared by the whole process.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using PostCardGaldelin.DataClient.DAO;
using PostCardGaldelin.DataClient.Model;
using PostCardGaldelin.Global;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// 同梱のスキーマから作った新しいデータベースを作業フォルダ（DB/POSTCARD_GALDELIN.DB）に置く
    /// </summary>
    public class TestDatabase : IDisposable
    {
        private readonly string before_ = Environment.CurrentDirectory;
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no dashes) gives each fixture its own folder.
        /// </summary>
        private readonly string folder_ = Path.Combine(Path.GetTempPath(), "postcard" + Guid.NewGuid().ToString("N"));

        public TestDatabase()
        {
            Directory.CreateDirectory(Path.Combine(folder_, "DB"));
            string schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql");
            // The database path is relative to WorkingDirectory, and redirecting stdin requires
            // UseShellExecute to be false.
            var info = new ProcessStartInfo("sqlite3", "DB/POSTCARD_GALDELIN.DB")
            {
                WorkingDirectory = folder_,
                RedirectStandardInput = true,
                UseShellExecute = false,
            };
            using (Process sqlite = Process.Start(info))
            {
                sqlite.StandardInput.Write(File.ReadAllText(schema));
                // Closing stdin ends the script input, so sqlite3 can finish and exit; without it
                // WaitForExit would block.
                sqlite.StandardInput.Close();
                sqlite.WaitForExit();
                // A non-zero exit code from sqlite3 fails the test here, inside the constructor.
                Assert.Equal(0, sqlite.ExitCode);
            }
            // The directory switches only after the schema loaded, so a failed constructor leaves
            // the working directory unchanged.
            Environment.CurrentDirectory = folder_;
        }

        /// <summary>画面の insert と同じく、最大ID + 1 で追加してコミットする</summary>
        public static string insertGroup(string name)
        {
            using (DaoFactory factory = new DaoFactory())
            {
                factory.beginTransaction();
                GroupDao dao = factory.getDao<GroupContentModel>(GlobalSettings.groupDao_) as GroupDao;
                var model = new GroupContentModel { group = name };
                // For example, a latest id of 4 gives the new id "5".
                model.Id = (dao.selectLatestId() + 1).ToString();
                dao.inModel = model;
                dao.insertSimple(null);
                factory.commitTransaction();
                return model.Id;
            }
        }

        public static string insertPerson(PersonContentModel model)
        {
            // 編集パネル（uiToModel）は住所３をいつも設定する
            model.address3 = "";
            using (DaoFactory factory = new DaoFactory())
            {
                factory.beginTransaction();
                PersonDao dao = factory.getDao<PersonContentModel>(GlobalSettings.personDao_) as PersonDao;
                model.Id = (dao.selectLatestId() + 1).ToString();
                dao.inModel = model;
                dao.insertSimple(null);
                factory.commitTransaction();
                return model.Id;
            }
        }

        /// <summary>値を ? に渡して SQL を１文実行し、結果の表（なければ null）を返す</summary>
        public static DataTable query(string sql, params string[] values)
        {
            using (DaoFactory factory = new DaoFactory())
            {
                DaoEssenceAdapter essence = ((GroupDao)factory.getDao<GroupContentModel>(GlobalSettings.groupDao_)).getDaoEssence();
                essence.setSql(sql);
                // Every value is added under the same name "@value", so only their order ties them
                // to the ? marks.
                foreach (string value in values) essence.addParam("@value", value);
                DataSet result = (DataSet)essence.postSelect(null);
                return result.Tables.Count == 0 ? null : result.Tables[0];
            }
        }

        /// <summary>
        /// 画面のメッセージを処理しながら、条件が成り立つまで待つ
        /// </summary>
        public static void waitFor(Func<bool> condition)
        {
            DateTime limit = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                // The 20-second limit is checked only between calls to condition.
                Assert.True(DateTime.Now < limit, "timed out");
                // DoEvents runs pending form messages on this thread so UI-driven state can
                // change, then the loop sleeps 20 ms before polling again.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public void Dispose()
        {
            // The working directory is restored first, because Windows cannot delete a folder that
            // is still the current directory.
            Environment.CurrentDirectory = before_;
            Directory.Delete(folder_, true);
        }
    }
}
