/*
 * Shared readers and lookups for the tab-separated tables that link documents, groups, concepts
 * and words. Each Read method loads a whole file into an ArrayList of string arrays, one per line
 * split on tabs. Each Return method scans such a list from start to end, matches the first column
 * by exact string comparison and collects the second column.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
namespace ConsoleApplication1
{
    /// <summary>
    /// Bazı genel fonksiyonları içerir.
    /// </summary>
    class Utility
    {
        /// <summary>
        /// Dokümanların ve gruplarının bulunduğu dosya okunarak geri döndü.
        /// </summary>
        /// <returns>Her dokümanın numarasının ve grubunun yazılı olduğu dosya okunarak geri
        /// döndü.</returns>
        public static ArrayList ReadGroupOfDocs()
        {
            // Rows are a document number and a group, as DetermineDocsGroups writes them, so
            // AssignGroup must run before this file exists.
            StreamReader rdr_docs_and_groups = new StreamReader("documents_and_groups.txt", Encoding.UTF8);
            ArrayList groupOfDocs = new ArrayList();
            while (rdr_docs_and_groups.EndOfStream != true)
                groupOfDocs.Add(rdr_docs_and_groups.ReadLine().Split('\t'));
            rdr_docs_and_groups.Close();
            return groupOfDocs;
        }
        /// <summary>
        /// Girilen doküman numarasına göre dokümanın gruplarını döndürür.
        /// </summary>
        public static ArrayList ReturnGroupsOfDoc(string docno, ArrayList docno_groups_list)
        {
            ArrayList list = new ArrayList();
            // Matching is on whole strings, so docno "1" does not pick up rows for 10 or 11. The
            // groups keep their file order.
            for (int i = 0; i < docno_groups_list.Count; i++)
                if (String.Compare(((string[])docno_groups_list[i])[0], docno) == 0)
                    list.Add(((string[])docno_groups_list[i])[1]);
            return list;

        }
        public static ArrayList ReadConceptsOfGroups()
        {
            // Each row is a group number and then a concept, and a group may have several rows,
            // one for each concept.
            StreamReader rdr_groupsConcepts = new StreamReader("grup-kavram.txt", Encoding.UTF8);
            ArrayList list = new ArrayList();
            while (rdr_groupsConcepts.EndOfStream != true)
                list.Add(rdr_groupsConcepts.ReadLine().Split('\t'));
            rdr_groupsConcepts.Close();
            return list;
        }
        public static ArrayList ReturnConceptsOfGroup(string groupno, ArrayList groups_concepts_list)
        {
            ArrayList list = new ArrayList();
            for (int i = 0; i < groups_concepts_list.Count; i++)
                if (String.Compare(((string[])groups_concepts_list[i])[0], groupno) == 0)
                    list.Add(((string[])groups_concepts_list[i])[1]);
            return list;
        }

        public static ArrayList ReadWordsOfGroups()
        {
            StreamReader rdr_clusters = new StreamReader("clustering.txt", System.Text.Encoding.UTF8);
            ArrayList list = new ArrayList();
            string[] temp_word_group;
            // A blank first column takes the last group number seen, and rows before any number
            // fall into group 1. For example, the lines "3\ta" and "\tb" both end up in group 3.
            string temp = "1";
            while (rdr_clusters.EndOfStream != true)
            {
                string str = rdr_clusters.ReadLine();
                temp_word_group = str.Split('\t');
                if (temp_word_group[0] != "")
                    temp = temp_word_group[0];
                temp_word_group[0] = temp;
                list.Add(temp_word_group);
            }
            rdr_clusters.Close();
            return list;
        }

        public static ArrayList ReturnGroupWordsOfDoc(int docno, ArrayList groups_and_words_list, ArrayList docno_groups_list)
        {
            ArrayList docsgroups = new ArrayList();
            ArrayList temp_words_list = new ArrayList();

            for (int i = 0; i < docno_groups_list.Count; i++)
                if (String.Compare(((string[])docno_groups_list[i])[0], docno.ToString()) == 0)
                    docsgroups.Add(((string[])docno_groups_list[i])[1]);
            // Words are collected group by group, in the order the document's groups appear, and
            // each group's words keep their file order. A document with no groups gives an empty
            // list.
            for (int j = 0; j < docsgroups.Count; j++)
            {
                string temp_doc_group = docsgroups[j].ToString();
                for (int i = 0; i < groups_and_words_list.Count; i++)
                    if (String.Compare(((string[])groups_and_words_list[i])[0], temp_doc_group) == 0)
                        temp_words_list.Add(((string[])groups_and_words_list[i])[1]);
            }
            return temp_words_list;
        }


    }
}
