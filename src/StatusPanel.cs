/*
 * Shows a status text.
 */
internal sealed class StatusPanel : System.Windows.Forms.Label {
}
