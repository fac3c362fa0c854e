/*
 * Links each left-menu label to a function that builds its screen. A screen is built on the first
 * click of its label, docked to fill the content panel and cached, and later clicks reuse that
 * instance. Each click leaves only the chosen screen visible in the content panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PostCardGaldelin.Ui.Controls;
using PostCardGaldelin.Ui.New;

namespace PostCardGaldelin
{
    /// <summary>
    /// メインウィンドウ。左のメニューから各画面を開きます。
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// 一度作った画面（メニューごと）
        /// </summary>
        private Dictionary<DesignedLabel, UserControl> screens_ = new Dictionary<DesignedLabel, UserControl>();

        public Form1()
        {
            InitializeComponent();

            addMenu(designedLabelPerson, () => new NewPersonUserControl());
            addMenu(designedLabelGroup, () => new NewGroupUserControl());
            addMenu(designedLabelAddress, () => new NewAddressUserControl());
            addMenu(designedLabelIllust, () => new NewIllustLayoutUserControl());
            addMenu(designedLabelReseiverLayout, () => new NewReseiverLayoutUserControl());
            addMenu(designedLabelMapping, () => new NewMappingLayoutUserControl());
        }

        /// <summary>
        /// メニューのクリックで画面を表示するようにします。
        /// </summary>
        private void addMenu(DesignedLabel label, Func<UserControl> createScreen)
        {
            // The lambda captures this label and its function, so each menu entry opens its own
            // screen.
            label.OnClickedEvent += (sender, ev) => showScreen(label, createScreen);
        }

        /// <summary>
        /// 画面を初回だけ作り、内容エリアに表示します。
        /// </summary>
        private void showScreen(DesignedLabel label, Func<UserControl> createScreen)
        {
            UserControl screen;
            // The lookup is keyed on the label, so a repeat click skips creation and the screen
            // keeps its state.
            if (!screens_.TryGetValue(label, out screen))
            {
                screen = createScreen();
                screen.Dock = DockStyle.Fill;
                screens_.Add(label, screen);
                panelContent.Controls.Add(screen);
            }
            // Visibility is set for every child of the panel, not only the cached screens.
            foreach (Control c in panelContent.Controls) c.Visible = (c == screen);
        }
    }
}
