/*
 * Runs one pipeline step, chosen by the first command-line argument, and uses TestByConcepts when
 * no argument is given.
 */
using System;
namespace ConsoleApplication1
{
    class Program
    {
        static void Main(string[] args)
        {
            // Step names are matched exactly, case included. The arguments after the first are
            // file names, used only by the steps that take one.
            string step = args.Length == 0 ? "TestByConcepts" : args[0];
            //dosya adı alan adımlar her dosya adı için bir kez çalışır.
            for (int i = 1; i < args.Length; i++)
                switch (step)
                {
                    case "MakeNounsList": CountNouns.MakeNounsList(args[i]); break;
                    case "Count": CountNouns.Count(args[i]); break;
                    case "TekHarfVarmi": CountNouns.TekHarfVarmi(args[i]); break;
                    case "BuildBagOfWords": CountNouns.BuildBagOfWords(args[i]); break;
                    case "AssignGroupsOfKeys": GroupDocuments.AssignGroupsOfKeys(args[i]); break;
                }
            switch (step)
            {
                // The file-name steps already ran in the loop above, once for each extra argument,
                // so here they do nothing. With no file names they do not run at all. For example,
                // "Count 3 7" calls CountNouns.Count with "3" and then with "7".
                case "MakeNounsList": case "Count": case "TekHarfVarmi": case "BuildBagOfWords": case "AssignGroupsOfKeys": break;
                // The steps from here on take no file names and ignore any extra arguments.
                case "Token": tokenizer.Token(); break;
                case "MergeBagOfWordInAList": CountNouns.MergeBagOfWordInAList(); break;
                case "BuildDocumentTermMatrix": CountNouns.BuildDocumentTermMatrix(); break;
                case "AssignGroup": GroupDocuments.AssignGroup(); break;
                case "DokumanKavramOlustur": KavramCalismalari.DokumanKavramOlustur(); break;
                case "DokumanKavramOlusturVeSay": KavramCalismalari.DokumanKavramOlusturVeSay(); break;
                case "DokumanlarinGrupKelimeleri": KavramCalismalari.DokumanlarinGrupKelimeleri(); break;
                case "DokumanVeGruplariSeklindeAta": DosyaFormatiDuzenleme.DokumanVeGruplariSeklindeAta(); break;
                case "TestGroupsByWords": Test.TestGroupsByWords(); break;
                case "TestGroupsByGroups": Test.TestGroupsByGroups(); break;
                case "TestByConcepts": Test.TestByConcepts(); break;
                case "Replace": replace.Replace(); break;
                // An unknown step name prints the list of valid steps and runs nothing.
                default:
                    Console.WriteLine("Adimlar: Token, MakeNounsList NAME..., Count NAME..., TekHarfVarmi NAME..., BuildBagOfWords NAME..., MergeBagOfWordInAList, BuildDocumentTermMatrix, AssignGroup, AssignGroupsOfKeys NAME..., DokumanKavramOlustur, DokumanKavramOlusturVeSay, DokumanlarinGrupKelimeleri, DokumanVeGruplariSeklindeAta, TestGroupsByWords, TestGroupsByGroups, TestByConcepts, Replace");
                    break;
            }
        }

    }
}
