/*
 * Plain data record describing one install step: user-facing text, package path, version, readme
 * archive and setup paths, a platform tag, flags and an exit code, plus a State enum with WAIT,
 * INSTALLING, FINISH and ERROR. The constructor sets every string to empty except Platform, so
 * callers can read the fields without null checks.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace InstallApp {
    class Step {

        public enum State {
            WAIT,
            INSTALLING,
            FINISH,
            ERROR
        }

        public String Title;

        public String Description;

        public String MSI_Location;

        public String Version;

        public String ReadmeOptionZipFile;

        public String ReadmeZipFile;

        public String Platform;

        public int ExitCode;

        public bool Optional;

        public bool HasOptional;

        public bool TypeUpdate;

        public String ReadmeSetupPath;

        public String ReadmeOptionalSetupPath;      

        public Step() {
            Title = "";
            Description = "";
            MSI_Location = "";
            Version = "";
            ReadmeOptionZipFile = "";
            ReadmeZipFile = "";
            Platform = "Any";
            // Starts at -1 so it differs from a zero exit code until a result is stored.
            ExitCode = -1;
            Optional = false;
            HasOptional = false;
            TypeUpdate = false;
            ReadmeSetupPath = "";
            ReadmeOptionalSetupPath = "";
        }
    }
}
