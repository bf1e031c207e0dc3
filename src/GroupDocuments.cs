using System;
using System.Collections;
using System.Text;
using System.IO;

namespace ConsoleApplication1
{
    /// <summary>
    /// Turns words into cluster groups and documents into groups. Every file is read and written in
    /// the working directory under a fixed name.
    /// </summary>
    class GroupDocuments
    {
        /// <summary>
        /// Each bag_of_words.txt line needs at least three tab-separated fields: document number,
        /// word, and a third that is overwritten with the word's group. Lines must be grouped by
        /// document number, ascending from 1, because DetermineDocsGroups walks the list by offset.
        /// </summary>
        public static void AssignGroup()
        {
            StreamReader rdr_wordList = new StreamReader("bag_of_words.txt", Encoding.UTF8);
            StreamWriter wrt_word_and_group_no = new StreamWriter("docno_word_groups.txt", false, Encoding.UTF8);

            ArrayList temp_word_group_list = ReadGroups();

            ArrayList docno_word_group_list = new ArrayList();
            while (rdr_wordList.EndOfStream != true)
            {
                string[] temp_docno_word_group;
                string str = rdr_wordList.ReadLine();
                temp_docno_word_group = str.Split('\t');
                // A word found in no cluster gets group "0".
                temp_docno_word_group[2] = SearchWordsGroup(temp_docno_word_group[1], temp_word_group_list);
                docno_word_group_list.Add(temp_docno_word_group);
                
                
                wrt_word_and_group_no.WriteLine(temp_docno_word_group[0] + "\t" + temp_docno_word_group[1] + "\t" + temp_docno_word_group[2]);
                

            }
            // Works from the in-memory list, not from docno_word_groups.txt.
            DetermineDocsGroups(docno_word_group_list);
            

            rdr_wordList.Close();
            wrt_word_and_group_no.Close();
        }
        /// <summary>
        /// Kümeleme dosyası okunarak grupların ve kelimelerinin listesi döndürülüyor.
        /// </summary>
        private static ArrayList ReadGroups()
        {
            // clustering.txt names the group only on the first line of each group, and later lines
            // leave the first field empty. For example, "3\tkalem" then "\tdefter" puts both words
            // in group 3. Lines before any group number fall into group 1.
            StreamReader rdr_clusters = new StreamReader("clustering.txt", System.Text.Encoding.UTF8);
            ArrayList list = new ArrayList();
            string[] temp_word_group;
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
        /// <summary>
        /// Dokümanların gruplarını belirlediğimiz ve dosyaya her grupta kaç adet kelime olduğu ve kaç adet de dokümana
        /// grup atadığımız dosya okunuyor.
        /// </summary>
        private static void DetermineDocsGroups(ArrayList docno_word_group_list)
        {
            StreamReader rdr_cluster_numofmember = new StreamReader("cluster_numofmember.txt");
            StreamWriter wrt_documents_and_groups = new StreamWriter("documents_and_groups.txt", false, Encoding.UTF8);

            // Group numbers must be 0..100 to index the table, and documents are numbered 1..60.
            int no_of_cluster = 101,no_of_doc=60;
            // Row 0 stays zero for the "0" group of unmatched words. Row i holds line i of
            // cluster_numofmember.txt, so more than 100 lines throws IndexOutOfRangeException.
            int[][] cluster_numofmember = new int[no_of_cluster][];//0 dan  100 e kadar 
            for (int i = 0; i < no_of_cluster; i++)
                cluster_numofmember[i] = new int[2];

            //Kelimelerin bulunduğu gruplarda kaç adet kelime var demiştik orası işaretlendi.
            cluster_numofmember[0][0] = 0; cluster_numofmember[0][1] = 0;
            for (int i = 1; rdr_cluster_numofmember.EndOfStream != true; i += 1)
            {
                string[] temp = rdr_cluster_numofmember.ReadLine().Split('\t');
                cluster_numofmember[i][0] = Convert.ToInt32(temp[0]);
                // The second field is the divisor for a group's ratio; the first is not used here.
                cluster_numofmember[i][1] = Convert.ToInt32(temp[1]);
            }
            int q = 0;//punter
            for (int i = 1; i <= no_of_doc; i++)
            {
                //bir documentle ilgili bütün grupları ayırıyoruz.
                ArrayList docsgroups = ReturnDocGroups(i, docno_word_group_list, q);
                // Must be read before ReturnGroupRatio, which empties docsgroups. q is where the
                // next document's rows begin.
                q += docsgroups.Count;
                ArrayList ratioArray = ReturnGroupRatio(docsgroups, cluster_numofmember);
                ratioArray=SortRatios(ratioArray);
                // Walks from the highest ratio down and stops at the first one below 1. Only
                // groups with a ratio of at least 1 are written, highest first. For example, 6
                // words in a group with divisor 4 gives 1.5 and is written; 3 against 5 gives 0.6
                // and ends the loop.
                for (int j = ratioArray.Count-1; j >= 0; j--)
                {
                    if (((double[])ratioArray[j])[1] < 1 )
                        break;
                    wrt_documents_and_groups.WriteLine(i + "\t" + ((double[])ratioArray[j])[0]);
                }
            }
            rdr_cluster_numofmember.Close();
            wrt_documents_and_groups.Close();
        }
        /// <summary>
        /// Sıralama algoritması geliştirildi.
        /// </summary>
        /// <param name="groupRatio">Orantı arraylisti</param>
        /// <returns>Sıraya göre kayıt edilmiş liste alındı.</returns>
        private static ArrayList SortRatios(ArrayList groupRatio)
        {
            // Returns the same arrays ordered by ascending ratio and leaves groupRatio empty.
            // Equal ratios keep their original order because each match is removed before the next
            // search.
            ArrayList ratios = new ArrayList();
            //Sadece oranların olduğu bir arraylist alındı.
            for (int i = 0; i < groupRatio.Count; i++)
                ratios.Add(((double[])groupRatio[i])[1]);

            //Orantıları sıraladık.
            ratios.Sort();

            //Asıl listenin olduğu arraylist'i kullanacağık. Tekrar sıralanmış olarak kaydedilecek.
            ArrayList temp = new ArrayList();

            //Sıralanmış arraylisti döndük.
            for (int i = 0; i < ratios.Count; i++)
            {
                //Sırala olarak döndüğümüz orantılı değerleri buluyoruz.
                int index = SearchDoubleInList(Convert.ToDouble(ratios[i]), groupRatio);
                //Bu orantı değerlerine sahip olan elemanı temp listede kaydettik
                temp.Add(groupRatio[index]);
                //Aynı zamanda da aradaki bu elemanı asıl listeden sildik
                groupRatio.RemoveAt(index);

            }

            return temp;
        }
        /// <summary>
        /// Listemizden girilen oranı bulup indexini return eder.
        /// </summary>
        private static int SearchDoubleInList(double ratio, ArrayList groupRatio)
        {
            for (int i = 0; i < groupRatio.Count; i++)
                if (((double[])groupRatio[i])[1] == ratio)
                    return i;
            // Not reached from SortRatios: every ratio searched came from the list itself and is
            // removed only once.
            return 0;
        }
        /// <summary>
        /// Grup değerlerinin oranlarını bulan fonksiyonu yazdık.
        /// </summary>
        /// <param name="docsgroups">Dokümanın olduğu grupun bulunduğu array içerir.</param>
        /// <param name="cluster_numofmember">Kaç tane grubumuz var ise ve kaç eleman içerdiklerini içeriyor.</param>
        /// <returns>Oranları ve grup değişkenlerini return eder.</returns>
        private static ArrayList ReturnGroupRatio(ArrayList docsgroups, int[][] cluster_numofmember)
        {
            ArrayList groupRatio = new ArrayList();
            while (docsgroups.Count != 0)
            {
              
                // Consumes the list. Each pass takes the first group, counts and removes all its
                // entries, and adds one {group, count / divisor} pair.
                int group = Convert.ToInt32(docsgroups[0]);
                ArrayList indexs = SearchIntInList(group, docsgroups);
                int indexcount = 0;
                // Removal runs from the last index back so the earlier indexes stay valid.
                for (int i = indexs.Count - 1; i >= 0; i--)
                {
                    indexcount++;
                    docsgroups.RemoveAt((int)indexs[i]);
                }
                // Group 0 gets {0, 0}, so it never reaches the threshold, and row 0 is never used
                // as a divisor. A zero divisor gives positive infinity, since the count is at
                // least 1.
                groupRatio.Add(group == 0 ? new double[2] : new double[2] { group, (double)indexcount / cluster_numofmember[group][1] });

            }
            return groupRatio;
        }
        /// <summary>
        /// Sayıyı arrayde bulup indexleri dönderiyor.
        /// </summary>
        private static ArrayList SearchIntInList(int groupno, ArrayList docsgroups)
        {

            ArrayList list = new ArrayList();
            for (int i = 0; i < docsgroups.Count; i++)
            {

                if (groupno == Convert.ToInt32(docsgroups[i]))
                    list.Add(i);
            }
            return list;
        }
        /// <summary>
        /// Girilen dokümanın olduğu grupları dönderir.
        /// </summary>
        /// <param name="docno">Doküman numarası girilerek dokümanın grupları dönderildi.</param>
        /// <param name="docno_word_group_list">Tüm dokümanların gruplarını içerir.</param>
        /// <returns>Grupları döndü.</returns>
        private static ArrayList ReturnDocGroups(int docno, ArrayList docno_word_group_list, int order)
        {
            ArrayList list = new ArrayList();
            // Stops at the first row of another document, so one document's rows must be
            // contiguous and start at order. A document with no rows returns an empty list and
            // leaves q unchanged.
            for (int i = order; i < docno_word_group_list.Count; i++)
            {
                if (Convert.ToInt32(((string[])docno_word_group_list[i])[0]) != docno)
                    break;
                else
                    list.Add(((string[])docno_word_group_list[i])[2]);
            }



            return list;
        }

        /// <summary>
        /// Linear search with the current culture's comparison. The first group listing the word
        /// wins, and "0" means none.
        /// </summary>
        private static string SearchWordsGroup(string word, ArrayList list)
        {
            for (int i = 0; i < list.Count; i++)
                if (String.Compare(((string[])list[i])[1], word) == 0)
                    return ((string[])list[i])[0];

            return "0";
        }

        /// <summary>
        /// Writes each distinct group of the key file once, in first-seen order, including "0" for
        /// keys in no group. The group_of_keyfiles folder must already exist.
        /// </summary>
        public static void AssignGroupsOfKeys(string numOfFile)
        {
            ArrayList temp_word_group_list = ReadGroups();
            StreamReader rdr_keys_list = new StreamReader("keys_noun_list/" + numOfFile + "_keys_noun_list.txt", Encoding.UTF8);
          
            ArrayList groups_of_keylist=new ArrayList();
            while (rdr_keys_list.EndOfStream != true)
            {
                string keyWord = rdr_keys_list.ReadLine();
                string search_result = SearchWordsGroup(keyWord, temp_word_group_list);
                if (groups_of_keylist.Contains(search_result) == false)
                {
                    groups_of_keylist.Add(search_result);
                }
            }
            StreamWriter wrt_groupsofkeyfile=new StreamWriter("group_of_keyfiles/"+numOfFile+"_groups_of_keylist.txt",false,Encoding.UTF8);
            for (int i = 0; i <groups_of_keylist.Count; i++)
            {
                wrt_groupsofkeyfile.WriteLine(groups_of_keylist[i]);
            }
            wrt_groupsofkeyfile.Close();
        }

    }
}
