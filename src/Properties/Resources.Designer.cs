namespace MC.Properties {
    /// <summary>
    /// The player's images; each is a blank placeholder (Resources\blank.png).
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("MC.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap play_disable {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("play_disable"); }
        }

        internal static System.Drawing.Bitmap play_hover {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("play_hover"); }
        }

        internal static System.Drawing.Bitmap play_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("play_normal"); }
        }

        internal static System.Drawing.Bitmap play_pressed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("play_pressed"); }
        }

        internal static System.Drawing.Bitmap pause_disable {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pause_disable"); }
        }

        internal static System.Drawing.Bitmap pause_hover {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pause_hover"); }
        }

        internal static System.Drawing.Bitmap pause_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pause_normal"); }
        }

        internal static System.Drawing.Bitmap pause_pressed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("pause_pressed"); }
        }

        internal static System.Drawing.Bitmap MoveLeft_disable {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveLeft_disable"); }
        }

        internal static System.Drawing.Bitmap MoveLeft_hover {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveLeft_hover"); }
        }

        internal static System.Drawing.Bitmap MoveLeft_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveLeft_normal"); }
        }

        internal static System.Drawing.Bitmap MoveLeft_pressed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveLeft_pressed"); }
        }

        internal static System.Drawing.Bitmap MoveRight_disable {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveRight_disable"); }
        }

        internal static System.Drawing.Bitmap MoveRight_hover {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveRight_hover"); }
        }

        internal static System.Drawing.Bitmap MoveRight_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveRight_normal"); }
        }

        internal static System.Drawing.Bitmap MoveRight_pressed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("MoveRight_pressed"); }
        }

        internal static System.Drawing.Bitmap Delete_disable {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Delete_disable"); }
        }

        internal static System.Drawing.Bitmap Delete_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Delete_normal"); }
        }

        internal static System.Drawing.Bitmap Delete_pressed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Delete_pressed"); }
        }

        internal static System.Drawing.Bitmap Edit_disable {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Edit_disable"); }
        }

        internal static System.Drawing.Bitmap Edit_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Edit_normal"); }
        }

        internal static System.Drawing.Bitmap Edit_pressed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Edit_pressed"); }
        }

        internal static System.Drawing.Bitmap Settings_disable {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Settings_disable"); }
        }

        internal static System.Drawing.Bitmap Settiings_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Settiings_normal"); }
        }

        internal static System.Drawing.Bitmap Settings_pressed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Settings_pressed"); }
        }

        internal static System.Drawing.Bitmap Increase_disable {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Increase_disable"); }
        }

        internal static System.Drawing.Bitmap Increase_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Increase_normal"); }
        }

        internal static System.Drawing.Bitmap Increase_pressed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Increase_pressed"); }
        }

        internal static System.Drawing.Bitmap Decrease_disable {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Decrease_disable"); }
        }

        internal static System.Drawing.Bitmap Decrease_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Decrease_normal"); }
        }

        internal static System.Drawing.Bitmap Decrease_pressed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Decrease_pressed"); }
        }

        internal static System.Drawing.Bitmap Save_1 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Save_1"); }
        }

        internal static System.Drawing.Bitmap Save_2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Save_2"); }
        }

        internal static System.Drawing.Bitmap Trim_disable {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Trim_disable"); }
        }

        internal static System.Drawing.Bitmap Trim_normal {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Trim_normal"); }
        }

        internal static System.Drawing.Bitmap Trim_pressed {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Trim_pressed"); }
        }
    }
}
