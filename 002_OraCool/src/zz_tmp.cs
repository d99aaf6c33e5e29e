namespace OraCool { public delegate void WordCommitt(); public class MyRichEdit : System.Windows.Forms.RichTextBox { } }
