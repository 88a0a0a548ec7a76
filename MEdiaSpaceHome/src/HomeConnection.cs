/*
 * Reads and writes the office node's capture, compression, protocol and motion settings through
 * the connection's keyed store, falling back to this machine's saved settings or to fixed defaults
 * when a key is missing. Six of the eight Office setters write both the local saved setting and
 * the shared key, so the two stay in step. PopulateSettings, called from HomeWindow after
 * connecting, pushes each resolved value out to the shared store. The two Skype usernames live in
 * sd under skype/home and skype/office. Chat notifications whose path ends in office are removed
 * from sd.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using GroupLab.Networking;
using MEdiaSpaceCore;

namespace MEdiaSpaceHome {
    public class HomeConnection : MediaSpaceConnection {

        public HomeConnection(Control synchroot)
            : base(synchroot) { }

        /// <summary>
        /// Always false, marking this connection as the home end.
        /// </summary>
        public override bool IsOffice {
            get { return false; }
        }

        public string ConnectedIP {
            get { return this.connectedip; }
        }

        /// <summary>
        /// Read from the skype/office entry in sd, or null when there is none; the setter always
        /// throws, so home code can only read this value.
        /// </summary>
        public string OfficeSkypeUsername {
            get {
                if (sd.Contains("skype/office"))
                    return sd["skype/office"].ToString();
                else
                    return null;
            }
            set { throw new Exception("You cannot set the Office Skype Username from the Home Node."); }
        }

        public override string HomeSkypeUsername {
            get {
                if (sd.Contains("skype/home"))
                    return sd["skype/home"].ToString();
                else return null;
            }
            // Adds the username under skype/home and also stores sd.Id under the key
            // skype/home.transient.
            set {
                sd.Add("skype/home", value);
                sd["skype/home.transient"] = sd.Id;
            }
        }

        /// <summary>
        /// Returns the shared officecapturerate value if present, otherwise the locally saved
        /// setting. The stored object is unboxed, so it must hold exactly a float; a boxed double
        /// would throw InvalidCastException.
        /// </summary>
        public override float OfficeCaptureRate {
            get {
                object capturerate = this["officecapturerate"];
                if (capturerate != null)
                    return (float)capturerate;
                else
                    return Properties.Settings.Default.OfficeCaptureRate;
            }
            // Writes the local setting first and then the shared key so both agree; Settings.Save
            // is not called here, so the local value persists only if something saves it later.
            set {
                Properties.Settings.Default.OfficeCaptureRate = value;
                this["officecapturerate"] = value;
            }
        }

        /// <summary>
        /// Same lookup and fallback as OfficeCaptureRate, here unboxing a Size.
        /// </summary>
        public override Size OfficeCaptureSize {
            get {
                object capturesize = this["officecapturesize"];
                if (capturesize != null)
                    return (Size)capturesize;
                else
                    return Properties.Settings.Default.OfficeCaptureSize;
            }
            set {
                Properties.Settings.Default.OfficeCaptureSize = value;
                this["officecapturesize"] = value;
            }
        }

        public override int OfficeCompression {
            get {
                object compression = this["officecompression"];
                if (compression != null)
                    return (int)compression;
                else
                    return Properties.Settings.Default.OfficeCompression;
            }
            set {
                Properties.Settings.Default.OfficeCompression = value;
                this["officecompression"] = value;
            }
        }

        /// <summary>
        /// Unlike the other Office values, the fast and slow frame rates have no saved setting: a
        /// missing key falls back to the fixed 15.0 or 0.333, and the setters write only the shared
        /// key.
        /// </summary>
        public override float OfficeFrameRateFast {
            get {
                object framerate = this["officeframeratefast"];
                if (framerate != null)
                    return (float)framerate;
                else
                    return 15.0f;
            }
            set {
                this["officeframeratefast"] = value;
            }
        }

        public override float OfficeFrameRateSlow {
            get {
                object framerate = this["officeframerateslow"];
                if (framerate != null)
                    return (float)framerate;
                else
                    return 0.333f;
            }
            set {
                this["officeframerateslow"] = value;
            }
        }

        public override int OfficeProtocol {
            get {
                object protocol = this["officeprotocol"];
                if (protocol != null)
                    return (int)protocol;
                else
                    return Properties.Settings.Default.OfficeProtocol;
            }
            set {
                Properties.Settings.Default.OfficeProtocol = value;
                this["officeprotocol"] = value;
            }
        }

        public override int OfficeMotionThreshold {
            get {
                object motionthreshold = this["officemotionthreshold"];
                if (motionthreshold != null)
                    return (int)motionthreshold;
                else
                    return Properties.Settings.Default.OfficeMotionThreshold;
            }
            set {
                Properties.Settings.Default.OfficeMotionThreshold = value;
                this["officemotionthreshold"] = value;
            }
        }

        public override int OfficeMotionTriggerTimeout {
            get {
                object motiontriggertimeout = this["officemotiontriggertimeout"];
                if (motiontriggertimeout != null)
                    return (int)motiontriggertimeout;
                else
                    return Properties.Settings.Default.OfficeMotionTriggerTimeout;
            }
            set {
                Properties.Settings.Default.OfficeMotionTriggerTimeout = value;
                this["officemotiontriggertimeout"] = value;
            }
        }

        /// <summary>
        /// Assigns each property to itself. The getter resolves the shared value or its fallback,
        /// and the setter writes that value to the shared store and, for setting-backed values, to
        /// the local settings. Example: with no officecompression key, the saved OfficeCompression
        /// is read and then published under officecompression.
        /// </summary>
        public void PopulateSettings() {
            OfficeCaptureRate = OfficeCaptureRate;
            OfficeCaptureSize = OfficeCaptureSize;
            OfficeCompression = OfficeCompression;
            OfficeFrameRateFast = OfficeFrameRateFast;
            OfficeFrameRateSlow = OfficeFrameRateSlow;
            OfficeMotionThreshold = OfficeMotionThreshold;
            OfficeMotionTriggerTimeout = OfficeMotionTriggerTimeout;
        }

        /// <summary>
        /// The match ignores case and looks only at the end of the path, so paths ending in Office
        /// or office both match and that entry is removed from sd; other paths are left untouched.
        /// </summary>
        protected override void OnChatNotified(object sender, SubscriptionEventArgs e) {
            if (e.Path.ToLower().EndsWith("office")) {
                sd.Remove(e.Path);
            }
        }
    }
}
