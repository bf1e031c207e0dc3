/*
 * Runs the built console program as a separate process, one step per call, inside a fresh
 * temporary copy of the example directory, then checks the files or console text the step
 * produces. xUnit builds a new instance for each test, so the constructor copies the directory,
 * Run launches `dotnet` on the program's DLL with the step name and document numbers, Lines reads
 * a result file back, and Dispose deletes the copy. Most steps read files written by earlier
 * steps, so the helpers chain Count, BuildBagOfWords and AssignGroup in that order before the step
 * under test.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace ConsoleApplication1.Tests
{
    /// <summary>
    /// Each test starts the built program as a user does, in a fresh copy of example/, and reads what it wrote.
    /// </summary>
    public class StepTests : IDisposable
    {
        /// <summary>
        /// Holds "1 2 … 60". Run splits it on spaces, so it reaches the program as 60 separate
        /// document-number arguments.
        /// </summary>
        static readonly string AllDocuments = string.Join(" ", Enumerable.Range(1, 60));
        /// <summary>
        /// Only the name is chosen here; the folder itself comes into being through the
        /// CreateDirectory calls while files are copied.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public StepTests()
        {
            string root = AppContext.BaseDirectory;
            // Walks upward from the test output folder until an ancestor holds "example". If none
            // does, root becomes null and Path.Combine throws, so setup fails.
            while (!Directory.Exists(Path.Combine(root, "example")))
                root = Path.GetDirectoryName(root);
            string example = Path.Combine(root, "example");
            foreach (string file in Directory.GetFiles(example, "*", SearchOption.AllDirectories))
            {
                // The relative path keeps the folder layout, so example/a/b.txt is copied to
                // dir/a/b.txt.
                string copy = Path.Combine(dir, Path.GetRelativePath(example, file));
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }
        }

        public void Dispose()
        {
            // Recursive delete also removes every file the steps wrote during the test.
            Directory.Delete(dir, true);
        }

        string Run(string args)
        {
            // Stderr is captured so it can serve as the assertion message when the program fails.
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardError = true };
            // The DLL is built next to the test assembly, and the `dotnet` host runs it.
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "ConsoleApplication1.dll"));
            // RemoveEmptyEntries makes Run("") pass no arguments at all and ignores repeated
            // spaces.
            foreach (string arg in args.Split(' ', StringSplitOptions.RemoveEmptyEntries))
                start.ArgumentList.Add(arg);
            using Process program = Process.Start(start);
            string output = program.StandardOutput.ReadToEnd();
            string error = program.StandardError.ReadToEnd();
            program.WaitForExit();
            // A nonzero exit code fails the test and shows what the program wrote to stderr.
            Assert.True(program.ExitCode == 0, error);
            return output;
        }

        string[] Lines(string file)
        {
            // Paths are relative to the copied directory, and a file the step never wrote makes
            // this throw.
            return File.ReadAllLines(Path.Combine(dir, file));
        }

        void BuildBagOfWordsOfExample()
        {
            // BuildBagOfWords reads the counted lists, so Count must first run on the same
            // documents 1, 2 and 3.
            Run("Count 1 2 3");
            Run("BuildBagOfWords 1 2 3");
        }

        void AssignGroupsOfExample()
        {
            // AssignGroup works from the bag of words, so that is built first.
            BuildBagOfWordsOfExample();
            Run("AssignGroup");
        }

        [Fact]
        public void NoArgumentRunsTestByConcepts_UnknownStepPrintsTheSteps()
        {
            Run("");
            string[] lines = Lines("test_by_concepts/test_by_concepts.txt");
            // The file has one line per document 1 to 60. In each line the last column is the
            // fourth divided by the third: 2/2 gives 1, 1/2 gives 0.5, and 0/0 prints NaN.
            Assert.Equal(60, lines.Length);
            Assert.Equal(new[] { "1\t2\t2\t2\t1", "2\t1\t2\t1\t0.5", "3\t0\t1\t0\t0", "4\t0\t0\t0\tNaN" }, lines.Take(4));

            // An unknown step name prints the list of steps, shown here by the usage line for
            // AssignGroupsOfKeys.
            Assert.Contains("AssignGroupsOfKeys NAME...", Run("Nope"));
        }

        [Fact]
        public void Token()
        {
            Run("Token");
            // The whole text is compared exactly, including the single spaces between tokens and
            // the final newline.
            Assert.Equal("Ankara 'da hava güzel , değil mi ? Evet : güzel .\n", File.ReadAllText(Path.Combine(dir, "oldumu.txt")));
        }

        [Fact]
        public void MakeNounsList_LeavesOutProperNounsAndNonNouns()
        {
            Run("MakeNounsList 1");
            Assert.Equal(new[] { "futbol", "ekonomi", "spor" }, Lines("keys_noun_list/1_keys_noun_list.txt"));
        }

        [Fact]
        public void Count()
        {
            Run("Count 1");
            // Lines keep the program's output order, not alphabetical order, with futbol and its
            // count of 2 first.
            Assert.Equal(new[] { "futbol\t2", "ekonomi\t1", "maç\t1", "para\t1", "kitap\t1", "a\t1" }, Lines("words_counted/1_list_counted.txt"));
        }

        [Fact]
        public void TekHarfVarmi()
        {
            Run("Count 1 2");
            // Trim drops the line break after the printed answer.
            Assert.Equal("evet 1", Run("TekHarfVarmi 1 2").Trim());
        }

        [Fact]
        public void BuildBagOfWords()
        {
            BuildBagOfWordsOfExample();
            string[] lines = Lines("bag_of_words.txt");
            // The eleven lines cover documents 1 to 3, each line starting with its document
            // number.
            Assert.Equal(11, lines.Length);
            Assert.Equal("1\tfutbol\t2", lines[0]);
            Assert.Equal("2\tseçim\t2", lines[6]);
            Assert.Equal("3\tpara\t2", lines[10]);
        }

        [Fact]
        public void MergeBagOfWordInAList()
        {
            BuildBagOfWordsOfExample();
            Run("MergeBagOfWordInAList");
            // Counts are summed across documents, so para reaches 4.
            Assert.Equal(new[] { "futbol\t2", "ekonomi\t1", "maç\t1", "para\t4", "kitap\t1", "a\t1", "seçim\t2", "parti\t1", "oy\t1" }, Lines("merge_bag_of_words.txt"));
        }

        [Fact]
        public void BuildDocumentTermMatrix_ReadsTheMergedList()
        {
            BuildBagOfWordsOfExample();
            Run("MergeBagOfWordInAList");
            Run("BuildDocumentTermMatrix");
            string[] lines = Lines("document_term_matrix.txt");
            // A header line followed by one row for each of the 60 documents.
            Assert.Equal(61, lines.Length);
            // StartsWith allows for further columns after the ones listed.
            Assert.StartsWith("DocNo\tfutbol\tekonomi\tmaç\tpara\tkitap\ta\tseçim\tparti\toy\t\t", lines[0]);
            Assert.StartsWith("Doc2\t0\t0\t0\t1\t0\t0\t2\t1\t1\t0\t", lines[2]);
        }

        [Fact]
        public void AssignGroup_GivesAGroupAtItsThresholdHighestRatioFirst()
        {
            AssignGroupsOfExample();
            Assert.Equal(new[] { "1\tfutbol\t2", "1\tekonomi\t1", "1\tmaç\t2", "1\tpara\t1", "1\tkitap\t0", "1\ta\t0" }, Lines("docno_word_groups.txt").Take(6));
            // 1: group 2 (2 words, threshold 1), then group 1 (2 words, threshold 2); 2: group 3, not group 1 (1 of 2); 3: para twice is 1 of 2
            Assert.Equal(new[] { "1\t2", "1\t1", "2\t3" }, Lines("documents_and_groups.txt"));
        }

        [Fact]
        public void AssignGroupsOfKeys()
        {
            Run("MakeNounsList 1 2");
            Run("AssignGroupsOfKeys 1 2");
            Assert.Equal(new[] { "2", "1", "0" }, Lines("group_of_keyfiles/1_groups_of_keylist.txt"));
            Assert.Equal(new[] { "3", "1" }, Lines("group_of_keyfiles/2_groups_of_keylist.txt"));
        }

        [Fact]
        public void DokumanKavramOlustur_LeavesOutEmptyConcepts()
        {
            AssignGroupsOfExample();
            Run("DokumanKavramOlustur");
            Assert.Equal(new[] { "1\tekonomi", "1\tspor", "2\tsiyaset" }, Lines("document_concepts.txt"));
        }

        [Fact]
        public void DokumanKavramOlusturVeSay()
        {
            AssignGroupsOfExample();
            Run("DokumanKavramOlusturVeSay");
            Assert.Equal(new[] { "1\tekonomi\t2", "1\tspor\t1", "2\tsiyaset\t1" }, Lines("document_concepts_count.txt"));
        }

        [Fact]
        public void DokumanlarinGrupKelimeleri()
        {
            AssignGroupsOfExample();
            Run("DokumanlarinGrupKelimeleri");
            Assert.Equal(new[] { "futbol", "maç", "ekonomi", "para", "banka" }, Lines("Dokumanlarin Grup Kelimeleri/1. dokumanin grup kelimeleri.txt"));
            // Document 60 still gets a file, but it is empty.
            Assert.Empty(Lines("Dokumanlarin Grup Kelimeleri/60. dokumanin grup kelimeleri.txt"));
        }

        [Fact]
        public void DokumanVeGruplariSeklindeAta()
        {
            AssignGroupsOfExample();
            Run("DokumanVeGruplariSeklindeAta");
            string[] lines = Lines("formatted_docno_and_groups.txt");
            Assert.Equal(60, lines.Length);
            // Every group is followed by a tab, and a document with no group keeps only its name.
            Assert.Equal(new[] { "d1\tG1\tG2\t", "d2\tG3\t", "d3\t" }, lines.Take(3));
        }

        [Fact]
        public void TestGroupsByWords()
        {
            AssignGroupsOfExample();
            // Nouns are listed for all 60 documents here, while the setup helpers cover only
            // documents 1 to 3.
            Run("MakeNounsList " + AllDocuments);
            Run("TestGroupsByWords");
            // The ratio is the fourth column over the third: 2/3 gives 0.666…, 2/4 gives 0.5, and
            // 0/1 gives 0.
            Assert.Equal(new[] { "1\t5\t3\t2\t0.6666666666666666", "2\t3\t4\t2\t0.5", "3\t0\t1\t0\t0" }, Lines("docno_and_key_successrate.txt").Take(3));
        }

        [Fact]
        public void TestGroupsByGroups()
        {
            AssignGroupsOfExample();
            Run("MakeNounsList " + AllDocuments);
            // Key groups are built for all 60 documents from the noun lists made by the line
            // above.
            Run("AssignGroupsOfKeys " + AllDocuments);
            Run("TestGroupsByGroups");
            Assert.Equal(new[] { "1\t2\t3\t2\t0.6666666666666666", "2\t1\t2\t1\t0.5", "3\t0\t1\t0\t0" }, Lines("test_bygroups.txt").Take(3));
        }

        [Fact]
        public void Replace()
        {
            Run("Replace");
            // The step rewrites 22.txt in the copied directory, and its three lines are checked in
            // order.
            Assert.Equal(new[] { "birinci satır", "ikinci satır", "üçüncü satır" }, Lines("22.txt"));
        }
    }
}
