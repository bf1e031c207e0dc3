/*
 * Scores how well the computed document groups and concepts cover each document's key list, for
 * documents 1 to 60. Each test writes one tab-separated line per document. The line holds the
 * document number, the size of the computed set, the size of the key set, the number of key items
 * found, and that number divided by the key count. The word test expands groups into their
 * clustering words before matching keys. The group test matches key groups, and the concept test
 * matches key concepts.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;

namespace ConsoleApplication1
{
    class Test
    {
        public static void TestGroupsByWords()
        {
            StreamReader rdr_clusters = new StreamReader("clustering.txt", Encoding.UTF8);
            StreamReader rdr_docs_and_groups = new StreamReader("documents_and_groups.txt", Encoding.UTF8);
            StreamWriter wrt_key_successrate = new StreamWriter("docno_and_key_successrate.txt", false, Encoding.UTF8);
            ArrayList list = new ArrayList();
            string[] temp_word_group;
            string temp = "1";
            while (rdr_clusters.EndOfStream != true)
            {
                string str = rdr_clusters.ReadLine();
                temp_word_group = str.Split('\t');
                // This uses the same rule as Utility.ReadWordsOfGroups: a blank first column takes
                // the previous group number, starting from 1.
                if (temp_word_group[0] != "")
                    temp = temp_word_group[0];
                temp_word_group[0] = temp;
                list.Add(temp_word_group);
            }
            ArrayList groupOfDocs_list = new ArrayList();
            while (rdr_docs_and_groups.EndOfStream != true)
                groupOfDocs_list.Add(rdr_docs_and_groups.ReadLine().Split('\t'));
            // The two tables are loaded once and scanned for every document. The key file is
            // opened once per document, so all 60 key files must exist.
            for (int i = 1; i <= 60; i++)
            {
                ArrayList words_list = ReturnWordsOfDoc(i, list, groupOfDocs_list);
                ArrayList key_list = ReturnKeyListOfDoc(i);
                CompareKeysAndWords(i, key_list, words_list, wrt_key_successrate);
            }
            rdr_clusters.Close();
            rdr_docs_and_groups.Close();
            wrt_key_successrate.Close();
        }

        private static void CompareKeysAndWords(int docno, ArrayList key_list, ArrayList wordsOfGroups, StreamWriter wrt_key_successrate)
        {
            double count = 0;

            // Contains compares strings by value, so a key matches only a word spelled the same
            // way, case included. A key that is repeated in its file is counted each time.
            for (int i = 0; i < key_list.Count; i++)
                if (wordsOfGroups.Contains(key_list[i]) == true) count++;
            // When no key matches, including when the key list is empty, the rate is 0 and no
            // division is done. For example, 3 of 4 keys found gives 0.75.
            double temp = count == 0 ? 0 : count / key_list.Count;
            wrt_key_successrate.WriteLine(docno.ToString() + "\t" + wordsOfGroups.Count.ToString() + "\t"  + key_list.Count.ToString() + "\t" + count.ToString() + "\t" + temp.ToString());
        }
        private static double CompareKeysAndWords(ArrayList key_list, ArrayList wordsOfGroups)
        {
            double count = 0;

            for (int i = 0; i < key_list.Count; i++)
                if (wordsOfGroups.Contains(key_list[i]) == true) count++;
            if (count == 0) return 0;
            else return key_list.Count / count;
        }
      
        private static ArrayList ReturnKeyListOfDoc(int docno)
        {
            // Each line of the key file is one key word, kept exactly as read.
            StreamReader rdr_keys_list = new StreamReader("keys_noun_list/" + docno.ToString() + "_keys_noun_list.txt", Encoding.UTF8);
            ArrayList temp_key_list = new ArrayList();
            while (rdr_keys_list.EndOfStream != true)
                temp_key_list.Add(rdr_keys_list.ReadLine());
            return temp_key_list;
        }
        private static ArrayList ReturnWordsOfDoc(int docno, ArrayList groups_and_words_list, ArrayList docno_groups_list)
        {
            ArrayList temp_docs_group = new ArrayList();
            ArrayList temp_words_list = new ArrayList();

            // Group words are gathered the same way as in Utility.ReturnGroupWordsOfDoc.
            for (int i = 0; i < docno_groups_list.Count; i++)
                if (String.Compare(((string[])docno_groups_list[i])[0], docno.ToString()) == 0)
                    temp_docs_group.Add(((string[])docno_groups_list[i])[1]);
            for (int j = 0; j < temp_docs_group.Count; j++)
            {
                string temp_doc_group = temp_docs_group[j].ToString();
                for (int i = 0; i < groups_and_words_list.Count; i++)
                    if (String.Compare(((string[])groups_and_words_list[i])[0], temp_doc_group) == 0)
                        temp_words_list.Add(((string[])groups_and_words_list[i])[1]);
            }



            return temp_words_list;
        }

        public static void TestGroupsByGroups()
        {
            ArrayList groupOfDocs_list = ReadGroupOfDocs();
            StreamWriter wrt_test = new StreamWriter("test_bygroups.txt", false, Encoding.UTF8);
            for (int i = 1; i <= 60; i++)
            {
                // Key groups are read as integers, so a blank or non-numeric line throws
                // FormatException.
                ArrayList groups_of_keyfile = ReadGroupOfKey(i.ToString());
                ArrayList groups_of_doc = ReturnGroupsOfDoc(i.ToString(), groupOfDocs_list);
                double group_success_doc_numofkey = CompareGroupsOfDocAndKey(groups_of_doc, groups_of_keyfile);
                // With no key groups, the double division gives NaN, and NaN is written as it is.
                // AssignGroupsOfKeys stores a key word with no group as 0, and DetermineDocsGroups
                // never writes group 0. So such a key adds one to the count but never matches.
                double group_success_rate = group_success_doc_numofkey / groups_of_keyfile.Count;

                wrt_test.WriteLine(i + "\t" + groups_of_doc.Count + "\t" + groups_of_keyfile.Count + "\t" + group_success_doc_numofkey + "\t" + group_success_rate);
            }
            wrt_test.Close();
        }

        private static double CompareGroupsOfDocAndKey(ArrayList groups_of_doc, ArrayList groups_of_keyfile)
        {
            double count = 0;

            // Each integer key group is turned back into text before it is compared with the
            // document's string group numbers, so group 5 matches the row value "5".
            for (int i = 0; i < groups_of_keyfile.Count; i++)
                if (groups_of_doc.Contains(groups_of_keyfile[i].ToString()))
                    count++;
            return count;
        }
        private static ArrayList ReturnGroupsOfDoc(string docno, ArrayList docno_groups_list)
        {
            ArrayList list = new ArrayList();
            for (int i = 0; i < docno_groups_list.Count; i++)
                if (String.Compare(((string[])docno_groups_list[i])[0], docno) == 0)
                    list.Add(((string[])docno_groups_list[i])[1]);
            return list;

        }
        private static ArrayList ReadGroupOfKey(string fileno)
        {
            StreamReader rdr_group_of_key = new StreamReader("group_of_keyfiles/" + fileno + "_groups_of_keylist.txt", Encoding.UTF8);
            ArrayList list = new ArrayList();
            while (rdr_group_of_key.EndOfStream != true)
                list.Add(Convert.ToInt32(rdr_group_of_key.ReadLine()));
            return list;
        }

        private static ArrayList ReadGroupOfDocs()
        {
            StreamReader rdr_docs_and_groups = new StreamReader("documents_and_groups.txt", Encoding.UTF8);
            ArrayList groupOfDocs_list = new ArrayList();
            while (rdr_docs_and_groups.EndOfStream != true)
                groupOfDocs_list.Add(rdr_docs_and_groups.ReadLine().Split('\t'));
            return groupOfDocs_list;

        }
   
        /// <summary>
        /// Both concept tables are read from files in the test_by_concepts folder, with rows of
        /// document number, tab, concept. The writer also needs that folder to exist.
        /// </summary>
        public static void TestByConcepts()
        {
            ArrayList conceptsOfDocuments = ReturnConceptsOfDocuments();
            ArrayList conceptsOfKeyfile = ReturnConceptsOfKeyfiles();
            StreamWriter wrt_test_byconcepts = new StreamWriter("test_by_concepts/test_by_concepts.txt", false, System.Text.Encoding.UTF8);
            for (int i = 1; i <= 60; i++)
            {
                ArrayList concepts_of_doc = ReadConceptsOfFile(i.ToString(), conceptsOfDocuments);
                ArrayList concepts_of_keyfile = ReadConceptsOfFile(i.ToString(), conceptsOfKeyfile);
                double concept_success_doc_numofkey = CompareConceptsOfDocAndKey(concepts_of_doc, concepts_of_keyfile);
                // A document with no key concepts gives 0 divided by 0, which is written as NaN.
                double concept_success_rate = concept_success_doc_numofkey / concepts_of_keyfile.Count;
                wrt_test_byconcepts.WriteLine(i + "\t" + concepts_of_doc.Count + "\t" + concepts_of_keyfile.Count + "\t" + concept_success_doc_numofkey + "\t" + concept_success_rate);
            }
            wrt_test_byconcepts.Close();
        }

        private static double CompareConceptsOfDocAndKey(ArrayList concepts_of_doc, ArrayList concepts_of_keyfile)
        {
            double count = 0;

            // A key concept listed twice is counted twice, so the found count can be higher than
            // the number of distinct matches.
            for (int i = 0; i < concepts_of_keyfile.Count; i++)
                if (concepts_of_doc.Contains(concepts_of_keyfile[i].ToString()))
                    count++;
            return count;
        }

        /// <summary>
        /// Returns the second column of every row whose first column equals docno, in file order.
        /// </summary>
        private static ArrayList ReadConceptsOfFile(string docno, ArrayList list_docno_concepts)
        {
            ArrayList list = new ArrayList();
            for (int i = 0; i < list_docno_concepts.Count; i++)
                if (String.Compare(((string[])list_docno_concepts[i])[0], docno) == 0)
                    list.Add(((string[])list_docno_concepts[i])[1]);
            return list;
        }

        private static ArrayList ReturnConceptsOfKeyfiles()
        {
            StreamReader rdr_conceptsOfKeyfile = new StreamReader("test_by_concepts/concepts_of_keyfiles.txt", Encoding.UTF8);
            ArrayList list = new ArrayList();
            while (rdr_conceptsOfKeyfile.EndOfStream != true)
                list.Add(rdr_conceptsOfKeyfile.ReadLine().Split('\t'));
            return list;
        }

        private static ArrayList ReturnConceptsOfDocuments()
        {
            StreamReader rdr_conceptsOfDocuments = new StreamReader("test_by_concepts/concepts_of_documents.txt", Encoding.UTF8);
            ArrayList list = new ArrayList();
            while (rdr_conceptsOfDocuments.EndOfStream != true)
                list.Add(rdr_conceptsOfDocuments.ReadLine().Split('\t'));
            return list;

        }
   
    }
}
