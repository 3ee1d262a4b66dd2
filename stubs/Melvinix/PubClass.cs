/*
 * Stand-in for the sibling product's session class (namespace melvinix): PubClass.PUserName is the
 * user of the host session. Without the host program that is the operating-system user.
 */
using System;

namespace melvinix
{
    public static class PubClass
    {
        public static string PUserName
        {
            get { return Environment.UserName; }
        }
    }
}
