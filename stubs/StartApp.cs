// Stand-in for StartApp's ad SDK wrapper: shows no ad; it keeps the object its back ad was asked for and prints it.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static string backPressedBy;

        public static void onBackPressed(string gameObjectName)
        {
            backPressedBy = gameObjectName;
            Console.WriteLine("StartApp: back ad for " + gameObjectName);
        }
    }
}
