/*
 * Joins each document's groups with concepts or words, for documents 1 to 60, and writes
 * tab-separated output files. The group table is documents_and_groups.txt, which AssignGroup
 * writes. Utility loads it and grup-kavram.txt as lists of tab-split rows, and every lookup scans
 * these lists in full. DokumanKavramOlustur writes each distinct concept of a document once.
 * DokumanKavramOlusturVeSay also counts how many of the document's groups give that concept.
 * DokumanlarinGrupKelimeleri writes the clustering words of a document's groups into one file per
 * document.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;
namespace ConsoleApplication1
{
    /// <summary>
    /// Kavram çalışmalarını yapığımız class.
    /// </summary>
    class KavramCalismalari
    {
        /// <summary>
        /// Each output row is the document number, a tab and a concept. Document numbers run from 1
        /// to 60, and a document with no groups gives no rows.
        /// </summary>
        public static void DokumanKavramOlustur()
        {
            StreamWriter wrt_doc_concepts = new StreamWriter("document_concepts.txt",false);
            //dokümanmızın grubu okundu
            ArrayList groupOfDocs = Utility.ReadGroupOfDocs();
            //grubumuzun kavramı okundu.
            ArrayList conceptsOfGroups=Utility.ReadConceptsOfGroups();
            for (int docno = 1; docno <= 60; docno++)
            {
                //doküman numaramızın  grubu bulundu.
                ArrayList temp1 = Utility.ReturnGroupsOfDoc(docno.ToString(), groupOfDocs);
                // Group numbers are strings, so this sort is textual: group "10" comes before "9".
                // That sets the order in which concepts are first met and written.
                temp1.Sort();
                ArrayList control = new ArrayList();
                for (int j = 0; j < temp1.Count; j++)
                {
                    //grubumuza ait olan kavramları çektik.
                    ArrayList temp2 = Utility.ReturnConceptsOfGroup(temp1[j].ToString(), conceptsOfGroups);
                    for (int k = 0; k < temp2.Count; k++)
                    {
                        // control keeps every concept already met for this document, the empty
                        // string included. A concept given by several groups is written once, and
                        // an empty concept is never written.
                        if (control.Contains(temp2[k]) == false)
                        {
                            control.Add(temp2[k]);
                            if (String.Compare(temp2[k].ToString(), "") != 0)
                                wrt_doc_concepts.WriteLine(docno.ToString() + "\t" + temp2[k].ToString());
                        }
                    }
                }
            }
            wrt_doc_concepts.Close();    
        
        }
        /// <summary>
        /// Üretilecek olan kavramların tekrarlayanlardan sadece birini alıp ve kaç tane tekrar ettiğini göstermek için hazırlandı.
        /// </summary>
        public static void DokumanKavramOlusturVeSay()
        {
            StreamWriter wrt_doc_concepts_count = new StreamWriter("document_concepts_count.txt",false);
            //dokümanmızın grubu okundu
            ArrayList groupOfDocs = Utility.ReadGroupOfDocs();
            //grubumuzun kavramı okundu.
            ArrayList conceptsOfGroups = Utility.ReadConceptsOfGroups();
            for (int docno = 1; docno <= 60; docno++)
            {
                //doküman numaramızın  grubu bulundu.
                ArrayList temp1 = Utility.ReturnGroupsOfDoc(docno.ToString(), groupOfDocs);
                temp1.Sort();
                // control and count are parallel lists. A concept's index in control is the index
                // of its "concept\tN" entry in count.
                ArrayList control = new ArrayList();//Kavram karşılaştırma için yapıldı
                ArrayList count = new ArrayList();//Kavramın kaç tane çıktığını belirlemek için yapıldı.
                for (int j = 0; j < temp1.Count; j++)
                {
                    //grubumuza ait olan kavramları çektik.
                    ArrayList temp2 = Utility.ReturnConceptsOfGroup(temp1[j].ToString(), conceptsOfGroups);
                    for (int k = 0; k < temp2.Count; k++)
                    {
                        //Kavram boş değilse
                        if (String.Compare(temp2[k].ToString(), "") != 0)
                        {
                            if (control.Contains(temp2[k]) == false)
                            {
                                control.Add(temp2[k]);//Contains da kullanacağız.
                                count.Add(temp2[k].ToString() + "\t" + "1");//konsept ile sayı
                            }
                            else//Contains doğru dönüyor o şartı gerçekleştiriyor.
                            {
                                //Kavramdan kaç taneden önce geldiğini bulduk.
                                int cnt = Convert.ToInt32((count[control.IndexOf(temp2[k])].ToString()).Split('\t')[1]);
                                // A repeated concept has its count parsed back from its text entry
                                // and stored one higher. For example, a concept found in groups 3
                                // and 7 of document 4 is written as 4, concept, 2.
                                cnt++;
                                //Arrayistteki asıl değeri güncelledik.
                                count[control.IndexOf(temp2[k])] = temp2[k].ToString() + "\t" + cnt.ToString();
                            }
                        }
                    }
                }
                // Rows are written in the order concepts were first met, after all of the
                // document's groups are done. A document with only empty concepts gets no rows.
                for (int i = 0; i < count.Count; i++)
                {
                    wrt_doc_concepts_count.WriteLine(docno.ToString()+"\t"+count[i].ToString());
                }

            }
            wrt_doc_concepts_count.Close();
        }
        public static void DokumanlarinGrupKelimeleri()
        {
            for (int i = 1; i <= 60; i++)
            {

                // The folder must already exist, or this StreamWriter throws
                // DirectoryNotFoundException.
                StreamWriter wrt_doc = new StreamWriter("Dokumanlarin Grup Kelimeleri/" + i + ". dokumanin grup kelimeleri.txt", false, System.Text.Encoding.UTF8);
                // Both clustering.txt and documents_and_groups.txt are read again for each
                // document.
                ArrayList doc_words = Utility.ReturnGroupWordsOfDoc(i, Utility.ReadWordsOfGroups(), Utility.ReadGroupOfDocs());
                for (int j = 0; j < doc_words.Count; j++)
                {
                    wrt_doc.WriteLine(doc_words[j].ToString());
                }
                wrt_doc.Close();

            }

        }

    }
}
