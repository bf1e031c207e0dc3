/*
 * Turns tagged and counted word files, named by a document name, into corpus statistics. Lowercase
 * common nouns are pulled from disambiguated lines, word lines are counted in order of first
 * appearance, and each document's counts are appended to a shared bag-of-words file. Those counts
 * are then summed per word across documents and laid out as a tab-separated document-term matrix.
 * The steps pass data only through files, so BuildBagOfWords needs Count's output, and
 * BuildDocumentTermMatrix needs both bag_of_words.txt and merge_bag_of_words.txt. Helpers also
 * write document-to-group rows and put a space before punctuation.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections;

namespace ConsoleApplication1
{
    class CountNouns
    {
        public static void MakeNounsList(String name)
        {
            StreamReader readStream = new StreamReader("keys_disamb/"+name+"_d.txt", System.Text.Encoding.UTF8);
            StreamWriter writeStream = new StreamWriter("keys_noun_list/" + name + "_keys_noun_list.txt", false, System.Text.Encoding.UTF8);


            while (!readStream.EndOfStream)
            {
                String line = readStream.ReadLine();
                
                // Tokens are space-separated, and only the first token holding '[' is inspected,
                // because of the break below. Splitting "ev[Noun][Com]" on both brackets gives
                // ["ev","Noun","","Com",""], so word[1] is the first tag and word[3] the second.
                // Each bracketed token must therefore carry at least two tags.
                String[] first  = line.Split(' ');
                for (int i = 0; i < first.Length; i++)
                {

                    if (first[i].Contains('['))
                    {
                        String[] word = first[i].Split('[', ']');
                        if (word[1].Equals("Noun") && !word[3].Equals("Prop") && !word[3].Equals("Acro") && !word[3].Equals("Abbr"))
                            writeStream.WriteLine(word[0].ToLower());

                        break;
                    }

                }

            }
            readStream.Close();
            writeStream.Close();
        }

        public static void Count(String name)
        {

            StreamReader readStream = new StreamReader("word_list/"+name+"_list.txt", System.Text.Encoding.UTF8);
            StreamWriter writeStream = new StreamWriter("words_counted/"+name+"_list_counted.txt", false, System.Text.Encoding.UTF8);
            String line;

            // Parallel lists where frequency[i] counts word[i], kept in order of first appearance.
            // Input lines a, b, a produce "a\t2" then "b\t1". Each line costs a linear search,
            // done twice when the word is already present.
            ArrayList frequency = new ArrayList(),
                      word      = new ArrayList() ;

            while (!readStream.EndOfStream)
            {
               
                line = readStream.ReadLine();
                if (word.Contains(line))
                {
                    
                    frequency[(word.IndexOf(line))] = Convert.ToInt32(frequency[(word.IndexOf(line))]) + 1;
                }
                else
                {
                    word.Add(line);
                    frequency.Add(1);
                }
            }

            for (int i = 0; i < word.Count; i++)
            {
                writeStream.WriteLine(word[i].ToString() + "\t" + frequency[i].ToString());
            }


            readStream.Close();
            writeStream.Close();

        }

        public static void TekHarfVarmi(String name) {
            StreamReader sr = new StreamReader("words_counted/"+name+"_list_counted.txt", Encoding.UTF8);

            String line;
            String[] split;

            while (!sr.EndOfStream)
            {
                line = sr.ReadLine();
                split = line.Split('\t');

                // Prints a marker for every counted entry whose word is a single character;
                // nothing is written to disk.
                if (split[0].Length == 1)
                {
                    Console.WriteLine("evet 1");
                }

        
            }
            sr.Close();

        }


        public static void BuildBagOfWords(String name)
        {
            StreamReader sr = new StreamReader("words_counted/"+name+"_list_counted.txt", Encoding.UTF8);
            // Opened in append mode, so each call adds rows "name\tword\tcount" to the shared
            // file. BuildDocumentTermMatrix later parses name as a row number, so name must be a
            // document number from 1 to 60.
            StreamWriter sw = new StreamWriter("bag_of_words.txt", true, Encoding.UTF8);


            while (!sr.EndOfStream)
            {
                String line = sr.ReadLine();
                sw.WriteLine(name + '\t' + line);
            
            }




            sr.Close();
            sw.Close();
        }

        public static void MergeBagOfWordInAList(){
            StreamReader sr = new StreamReader("bag_of_words.txt", Encoding.UTF8);
            // Append mode means rerunning this adds a second copy of every total.
            StreamWriter sw = new StreamWriter("merge_bag_of_words.txt", true, Encoding.UTF8);

            String[] split;
            ArrayList list = new ArrayList();

            while(!sr.EndOfStream){
                 split = sr.ReadLine().Split('\t');
                 list.Add(split);
            }

            // Repeatedly takes the first remaining row, gathers every row with the same word, sums
            // their third field and removes them. Rows (1,ev,2),(2,ev,3),(2,su,1) give "ev\t5"
            // then "su\t1". Removal runs from the highest index down so the remaining stored
            // indices still point at the right rows.
            while (list.Count != 0)
            {
                split = (String[])list[0];
                ArrayList indexList = SearchInList(split[1], list);

                int sum = 0;
                for (int i = indexList.Count - 1; i >= 0; i--)
                {
                    sum = sum + Convert.ToInt32(((String[])list[(int)indexList[i]])[2]);
                    list.RemoveAt((int)indexList[i]);
                }
                sw.WriteLine(split[1] + '\t' + sum);
                sw.Flush();
            }
          

            sr.Close();
            sw.Close();

        }

        /// <summary>
        /// Returns, in ascending order, the indices of rows whose second field compares equal to
        /// word under culture-sensitive String.Compare.
        /// </summary>
        private static ArrayList SearchInList(String word, ArrayList list) {

            ArrayList returnArr = new ArrayList();


            for(int i = 0; i < list.Count; i++){
                if(String.Compare(((String[])list[i])[1],word) == 0)
                     returnArr.Add(i); }

            return returnArr;
        }

        public static void BuildDocumentTermMatrix(){
            StreamReader bowSr = new StreamReader("bag_of_words.txt", Encoding.UTF8);
            StreamReader mergeSr = new StreamReader("merge_bag_of_words.txt", Encoding.UTF8);
            StreamWriter dtmSw = new StreamWriter("document_term_matrix.txt", false, Encoding.UTF8);

            // Sizes are fixed at 60 documents and 1494 distinct words, plus one header row and one
            // header column. More merged words or a higher document number would index past the
            // arrays.
            int docCount = 60 + 1,  wordCount = 1494 + 1;

            String[][] dtm = new String[docCount][];
            for (int i = 0; i < docCount; i++)
                dtm[i] = new String[wordCount];


            //ilk satırı word
            for(int j = 1; !mergeSr.EndOfStream; j++){
                // Row 0 holds the merged words in file order, starting at column 1.
                dtm[0][j] = mergeSr.ReadLine().Split('\t')[0];

            }


            dtm[0][0] = "DocNo";

            //ilk sutun docno
            for (int i = 1; i < docCount ; i++) {
               dtm[i][0] = "Doc" + i;

               

            }
            for (int i = 1; i < docCount ; i++) {
                for (int j = 1; j < wordCount; j++) {
                    dtm[i][j] = "0";
                }
            }



            // For each bag row, a linear scan of the header row finds the word's column. The count
            // is written into the row given by the document number, and cells with no match stay
            // "0".
            while (!bowSr.EndOfStream) {

                    String line = bowSr.ReadLine();
                    String[] split = line.Split('\t');
                    for (int i = 1; i < wordCount; i++) {
                        if (String.Compare(dtm[0][i], split[1]) == 0) {
                        dtm[Convert.ToInt32(split[0])][i] = split[2];
                        break;
                    }
                }               
            }


            for (int i = 0; i < docCount; i++){
                for (int j = 0; j < wordCount; j++)
                {

                    // Every cell, including the last in a row, is followed by a tab, and rows end
                    // with '\n'.
                    dtmSw.Write(dtm[i][j] + '\t');
                }
                dtmSw.Write('\n');
            }



            mergeSr.Close();
            bowSr.Close();
            dtmSw.Close();

        }
    }


    class DosyaFormatiDuzenleme
    {

        

        /// <summary>
        /// For documents 1 to 60, writes "d&lt;i&gt;" followed by that document's sorted group ids,
        /// each prefixed with 'G' and separated by tabs.
        /// </summary>
        public static void DokumanVeGruplariSeklindeAta() {

            StreamWriter sw = new StreamWriter("formatted_docno_and_groups.txt", false);
            ArrayList groupOfDocs = Utility.ReadGroupOfDocs();

            for (int i = 1; i <= 60; i++) {
                ArrayList returnArr = Utility.ReturnGroupsOfDoc(i.ToString(), groupOfDocs);
                returnArr.Sort();

                sw.Write('d' + i.ToString() + '\t');
                for (int j = 0; j < returnArr.Count; j++)
                    sw.Write('G' + returnArr[j].ToString() +   '\t');
                sw.Write('\n');
            }




            sw.Close();

        }
    }
    class tokenizer
    {
        /// <summary>
        /// Reads 1.txt and writes oldumu.txt, inserting a space before each listed punctuation mark
        /// so it splits off as its own token. For example, "ev, su." becomes "ev , su .".
        /// </summary>
        public static void Token(){


            for (int i = 1; i <= 1; i++)
            {
                String docNo = "";
                if (i < 10)
                    docNo = "0" + i.ToString();
                else
                    docNo = i.ToString();
                Console.WriteLine(docNo);

                docNo = "dene";

                StreamReader sr = new StreamReader("1.txt", Encoding.UTF8);
                String text = sr.ReadToEnd();

                char[] chars = text.ToCharArray();

                String returnStr = "";
                for (int k = 0; k < chars.Length; k++)
                {
                    if (chars[k] == '.' || chars[k] == ',' || chars[k] == ';' || chars[k] == '?' || chars[k] == '!' || chars[k] == '\'' || chars[k] == '\"' || chars[k] == ':')
                        returnStr = returnStr + ' ';
                    returnStr = returnStr + chars[k];
                }


                StreamWriter sw = new StreamWriter("oldumu.txt", false, Encoding.UTF8);

                sw.Write(returnStr);


                sr.Close();
                sw.Close();
            }
        }
    }
}
