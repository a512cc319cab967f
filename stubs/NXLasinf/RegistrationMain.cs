// Stand-in for the maker's registration and update service, which can't be had. Creating it never
// fails; asking it for the version online always refuses, so the program never finds an update.
using System;

namespace NXLasinf
{
    public class RegistrationMain
    {
        public RegistrationMain(string program, string version, string name)
        {
        }

        public string GetActualVersionOnline(string key)
        {
            throw new InvalidOperationException("The registration service can't be reached.");
        }
    }
}
