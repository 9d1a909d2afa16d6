// Stand-in for App.Resources.StringTable, which holds the program's hidden strings and is not
// part of this source. Each member returns its own name; nothing here decodes or replaces them.
namespace App.Resources
{
    /// <summary>
    /// Each accessor returns its own method name through nameof, so every call gives one fixed
    /// string per accessor. A test that clicks a button or compares a title by one of these strings
    /// therefore passes only when the form under test reads the same accessor.
    /// </summary>
    public static class StringTable
    {
        public static string CachedString0() => nameof(CachedString0);
        public static string CachedString1() => nameof(CachedString1);
        public static string CachedString2() => nameof(CachedString2);
        public static string CachedString3() => nameof(CachedString3);
        public static string CachedString4() => nameof(CachedString4);
        public static string CachedString5() => nameof(CachedString5);
        public static string CachedString6() => nameof(CachedString6);
        public static string CachedString7() => nameof(CachedString7);
        public static string CachedString9() => nameof(CachedString9);
        public static string CachedString10() => nameof(CachedString10);
        public static string CachedString11() => nameof(CachedString11);
        public static string CachedString12() => nameof(CachedString12);
        public static string CachedString13() => nameof(CachedString13);
        public static string CachedString14() => nameof(CachedString14);
        public static string CachedString15() => nameof(CachedString15);
        public static string CachedString16() => nameof(CachedString16);
        public static string CachedString17() => nameof(CachedString17);
        public static string CachedString18() => nameof(CachedString18);
        public static string CachedString19() => nameof(CachedString19);
        public static string CachedString20() => nameof(CachedString20);
        public static string CachedString21() => nameof(CachedString21);
        public static string CachedString22() => nameof(CachedString22);
        public static string CachedString23() => nameof(CachedString23);
        public static string CachedString24() => nameof(CachedString24);
        public static string CachedString25() => nameof(CachedString25);
        public static string CachedString41() => nameof(CachedString41);
        public static string CachedString43() => nameof(CachedString43);
        public static string CachedString48() => nameof(CachedString48);
        public static string CachedString49() => nameof(CachedString49);
        public static string CachedString50() => nameof(CachedString50);
        public static string CachedString51() => nameof(CachedString51);
        public static string CachedString56() => nameof(CachedString56);
        public static string CachedString104() => nameof(CachedString104);
        public static string CachedString128() => nameof(CachedString128);
        public static string CachedString129() => nameof(CachedString129);
        public static string CachedString130() => nameof(CachedString130);
        public static string CachedString131() => nameof(CachedString131);
        public static string CachedString132() => nameof(CachedString132);
        public static string CachedString133() => nameof(CachedString133);
        public static string CachedString134() => nameof(CachedString134);
        public static string CachedString135() => nameof(CachedString135);
        public static string CachedString136() => nameof(CachedString136);
        public static string CachedString137() => nameof(CachedString137);
        public static string CachedString138() => nameof(CachedString138);
        public static string CachedString139() => nameof(CachedString139);
        public static string CachedString140() => nameof(CachedString140);
        public static string CachedString141() => nameof(CachedString141);
        public static string CachedString142() => nameof(CachedString142);
        public static string CachedString143() => nameof(CachedString143);
        public static string CachedString144() => nameof(CachedString144);
        public static string CachedString145() => nameof(CachedString145);
        public static string CachedString146() => nameof(CachedString146);
        public static string CachedString147() => nameof(CachedString147);
        public static string CachedString148() => nameof(CachedString148);
        public static string CachedString149() => nameof(CachedString149);
        public static string CachedString150() => nameof(CachedString150);
        public static string CachedString151() => nameof(CachedString151);
        public static string CachedString152() => nameof(CachedString152);
        public static string CachedString153() => nameof(CachedString153);
        public static string CachedString154() => nameof(CachedString154);
        public static string CachedString155() => nameof(CachedString155);
        public static string CachedString156() => nameof(CachedString156);
        public static string CachedString157() => nameof(CachedString157);
        public static string CachedString158() => nameof(CachedString158);
        public static string CachedString159() => nameof(CachedString159);
        public static string CachedString160() => nameof(CachedString160);
        public static string CachedString161() => nameof(CachedString161);
        public static string CachedString163() => nameof(CachedString163);
        public static string CachedString164() => nameof(CachedString164);
        public static string CachedString165() => nameof(CachedString165);
        public static string CachedString182() => nameof(CachedString182);
        public static string CachedString183() => nameof(CachedString183);
    }
}
