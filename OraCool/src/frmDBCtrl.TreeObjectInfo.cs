/*
 * Fills the children of a database-object tree node with details read from the Oracle data
 * dictionary: PL/SQL signatures and compile errors, column definitions, triggers, constraints and
 * indexes. Each Create* method clears the node's children and binds owner and object name into a
 * shared bind list (pBind, or pBind2 for constraints). It then runs queries through the shared
 * pDyn cursor and walks the rows until EOF. Most paths end by clearing the bind list, so one
 * method's binds and queries must finish before another starts. CreateConstraintInfo also uses a
 * second cursor, pDyn2, for column lookups made inside its outer row loop.
 */
namespace OraCool
{
    using ConvoyLib;
    using RichColorLib;
    using System;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public partial class frmDBCtrl : Form
    {
        /// <summary>
        /// Returns the smallest of the last-occurrence positions of " IS", " AS", " AS " and " IS "
        /// in sTar, ignoring a match at position 0, or -3 when nothing matches. Callers use it to
        /// find where a PL/SQL header stops, e.g. for "FUNCTION F RETURN NUMBER IS" it gives the
        /// position of the space before IS.
        /// </summary>
        private int FindIsAs(string sTar)
        {
            // Marker meaning no match yet; any real position is smaller and replaces it, and the
            // final check tests for it.
            int num = 0x98967f;
            int index = sTar.LastIndexOf(" IS");
            if ((index > 0) && (index < num))
            {
                num = index;
            }
            index = sTar.LastIndexOf(" AS");
            if ((index > 0) && (index < num))
            {
                num = index;
            }
            // Every match of a trailing-space pattern is also a match of its shorter form, so
            // these checks can only move the result earlier: in text ending with " ASC", " AS"
            // matches there while " AS " finds an earlier standalone AS.
            index = sTar.LastIndexOf(" AS ");
            if ((index > 0) && (index < num))
            {
                num = index;
            }
            index = sTar.LastIndexOf(" IS ");
            if ((index > 0) && (index < num))
            {
                num = index;
            }
            // -3 keeps callers' "greater than zero" tests false.
            if (num == 0x98967f)
            {
                return -3;
            }
            return num;
        }

        /// <summary>
        /// Builds child nodes for a procedure, function or package node. For procedures and
        /// functions, the node's selected image decides whether compile errors or the header
        /// signature are shown. For packages, each specification declaration becomes a child, and
        /// procedure/function headers parsed from the body are matched against them to pick icons
        /// and to list body subprograms lacking a specification entry. Source text is upper-cased
        /// and stripped of comments first, so every keyword search below uses upper case.
        /// </summary>
        private void CreatePLSQLInfo(TreeNode tn, string sOwner, string sTarName, string sTarType)
        {
            TreeNode node = null;
            tn.Nodes.Clear();
            bool flag = false;
            StringBuilder sb = new StringBuilder();
            // vTABLE and vOWNER serve every query in this method; vTYPE is added only in the
            // package branch.
            this.pBind.AddStrBind("vTABLE", 0, sTarName, 0);
            this.pBind.AddStrBind("vOWNER", 0, sOwner, 0);
            string sErrText = "";
            string[] strArray = null;
            string[] strArray2 = null;
            this.MakePriviList(tn);
            switch (sTarType)
            {
                case WDPROCEDURE:
                case WDFUNCTION:
                    // Image 0x17 selects the signature view; any other image lists the object's
                    // compile errors.
                    if (tn.SelectedImageIndex != 0x17)
                    {
                        this.pDyn.CreateArrayset("SELECT LINE,POSITION,TEXT FROM ALL_ERRORS WHERE NAME = :vTABLE AND MESSAGE_NUMBER <> 0 AND OWNER = :vOWNER ORDER BY LINE", this.pBind, 0);
                        // With no error rows the node still gets one child, built from the object
                        // type.
                        if (this.pDyn.EOF == 1)
                        {
                            sErrText = "INVALID " + sTarType;
                            TreeNode invalidNode = new TreeNode(sErrText, 0x15, 0x15);
                            tn.Nodes.Add(invalidNode);
                        }
                        else
                        {
                            while (this.pDyn.EOF == 0)
                            {
                                TreeNode newChild = new TreeNode("LINE:" + this.pDyn.GetString(0) + ",POS:" + this.pDyn.GetString(1) + " " + this.pDyn.GetString(2), 0x15, 0x15);
                                tn.Nodes.Add(newChild);
                                this.pDyn.MoveNext();
                            }
                        }
                    }
                    else
                    {
                        // Lines are concatenated in LINE order and upper-cased so the searches for
                        // BEGIN, IS/AS and RETURN match whatever case the source used.
                        this.pDyn.CreateDynaset("SELECT TEXT FROM ALL_SOURCE WHERE NAME = :vTABLE AND OWNER = :vOWNER ORDER BY LINE", this.pBind);
                        while (this.pDyn.EOF == 0)
                        {
                            sb.Append(this.pDyn.GetString(0).ToUpper());
                            this.pDyn.MoveNext();
                        }
                        string str = this.myRichCtrl.RemoveComments(sb.ToString(), this.myPLSQLForm);
                        // Only the text before the first BEGIN is kept; with no BEGIN nothing is
                        // added.
                        int index = str.IndexOf("BEGIN");
                        if (index != -1)
                        {
                            sErrText = str.Substring(0, index).Replace('\n', ' ');
                            // Splitting on spaces and rejoining collapses runs of spaces to one,
                            // so the single-space patterns in FindIsAs can match.
                            strArray = sErrText.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            sErrText = string.Join(" ", strArray);
                            // When no IS/AS is found (-3), the whole collapsed header before BEGIN
                            // becomes the node text.
                            int num3 = this.FindIsAs(sErrText);
                            if (num3 > 0)
                            {
                                sErrText = sErrText.Substring(0, num3);
                                int startIndex = sErrText.IndexOf('(');
                                // Without a parameter list the text from RETURN on is shown, e.g.
                                // "FUNCTION F RETURN NUMBER" becomes "RETURN NUMBER"; with neither
                                // '(' nor RETURN the switch is left with no node added.
                                if (startIndex < 0)
                                {
                                    index = sErrText.IndexOf("RETURN");
                                    if (index < 0)
                                    {
                                        break;
                                    }
                                    sErrText = sErrText.Substring(index);
                                }
                                else
                                {
                                    // With parameters the object name is prefixed to the text from
                                    // '(' on, e.g. "PROCEDURE P(A IN NUMBER)" for name P becomes
                                    // "P(A IN NUMBER)".
                                    sErrText = sTarName + sErrText.Substring(startIndex);
                                }
                            }
                            TreeNode node3 = new TreeNode(sErrText, 0x15, 0x15);
                            tn.Nodes.Add(node3);
                        }
                    }
                    break;

                case WDPACKAGE:
                {
                    flag = false;
                    // The ALL_ERRORS query has no TYPE filter, so errors of both specification and
                    // body are listed; vTYPE is bound now for the ALL_SOURCE queries that follow.
                    this.pBind.AddStrBind("vTYPE", 0, "PACKAGE BODY", 0);
                    this.pDyn.CreateArrayset("SELECT LINE,POSITION,TEXT FROM ALL_ERRORS WHERE NAME = :vTABLE AND MESSAGE_NUMBER <> 0 AND OWNER = :vOWNER ORDER BY LINE", this.pBind, 0);
                    while (this.pDyn.EOF == 0)
                    {
                        TreeNode node4 = new TreeNode("LINE:" + this.pDyn.GetString(0) + ",POS:" + this.pDyn.GetString(1) + " " + this.pDyn.GetString(2), 0x15, 0x15);
                        tn.Nodes.Add(node4);
                        this.pDyn.MoveNext();
                    }
                    this.pBind.SetStrValueByName("vTYPE", "PACKAGE");
                    this.pDyn.CreateArrayset("SELECT TEXT FROM ALL_SOURCE WHERE NAME = :vTABLE AND TYPE = :vTYPE AND OWNER = :vOWNER ORDER BY LINE", this.pBind, 0);
                    // Whether the spec is wrapped is judged from its first source row only, read
                    // before the loop advances the cursor.
                    bool blWrapped = this.pDyn.GetString(0).ToUpper().IndexOf("WRAPPED") != -1;
                    while (this.pDyn.EOF == 0)
                    {
                        sb.Append(this.pDyn.GetString(0).ToUpper());
                        this.pDyn.MoveNext();
                    }
                    sErrText = this.myRichCtrl.RemoveComments(sb.ToString(), this.myPLSQLForm).Replace('\n', ' ');
                    // For an unwrapped spec, text through the FindIsAs position plus four
                    // characters (" IS " or " AS ") is dropped, leaving the declarations; if
                    // FindIsAs returns -3 only the first character is cut.
                    if (!blWrapped)
                    {
                        int num4 = this.FindIsAs(sErrText);
                        sErrText = sErrText.Substring(num4 + 4);
                    }
                    // Declarations end at "END name", else at the first "END;", else at END with
                    // the quoted name; failing all three the whole text is kept and the object is
                    // written to the console.
                    int index = sErrText.IndexOf("END " + sTarName);
                    if (index == -1)
                    {
                        index = sErrText.IndexOf("END;");
                    }
                    if (index == -1)
                    {
                        index = sErrText.IndexOf("END \"" + sTarName + "\"");
                    }
                    if (index == -1)
                    {
                        index = sErrText.Length;
                        Console.WriteLine(string.Format("Type = {0}, Name = {1}, Owner = {2}", sTarType, sTarName, sOwner));
                    }
                    sErrText = sErrText.Substring(0, index);
                    strArray = sErrText.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    sErrText = string.Join(" ", strArray);
                    // After spaces are collapsed, splitting on ';' gives one entry per spec
                    // declaration, e.g. "PROCEDURE A(X NUMBER)" and " FUNCTION B RETURN NUMBER";
                    // leading spaces are trimmed later.
                    strArray = sErrText.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                    sb = new StringBuilder();
                    this.pBind.SetStrValueByName("vTYPE", "PACKAGE BODY");
                    this.pDyn.CreateArrayset("SELECT TEXT FROM ALL_SOURCE WHERE NAME = :vTABLE AND TYPE = :vTYPE AND OWNER = :vOWNER ORDER BY LINE", this.pBind, 0);
                    // flag is true when the package has no body rows.
                    flag = this.pDyn.EOF != 0;
                    // As with the spec, only the body's first line decides whether it is wrapped.
                    bool blBodyWrapped = this.pDyn.GetString(0).ToUpper().IndexOf("WRAPPED") != -1;
                    while (this.pDyn.EOF == 0)
                    {
                        sb.Append(this.pDyn.GetString(0).ToUpper());
                        this.pDyn.MoveNext();
                    }
                    sErrText = this.myRichCtrl.RemoveComments(sb.ToString(), this.myPLSQLForm);
                    sErrText = sErrText.Replace('\t', ' ').Replace('\n', ' ');
                    sb = new StringBuilder();
                    // Tabs are turned into spaces too, because the body is tokenized on single
                    // spaces.
                    strArray2 = sErrText.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    int upperBound = strArray2.GetUpperBound(0) + 1;
                    // Collects each PROCEDURE/FUNCTION header in the body: words from the keyword
                    // up to the next standalone IS or AS, each header closed by '^'. Setting i to
                    // j+1 plus the loop's own increment skips the word right after IS/AS.
                    for (int i = 0; i < upperBound; i++)
                    {
                        if ((strArray2[i] == "PROCEDURE") || (strArray2[i] == "FUNCTION"))
                        {
                            for (int j = i; j < upperBound; j++)
                            {
                                if ((strArray2[j] == "IS") || (strArray2[j] == "AS"))
                                {
                                    i = j + 1;
                                    sb.Append("^");
                                    break;
                                }
                                sb.Append(strArray2[j] + " ");
                            }
                        }
                    }
                    // Each entry is now one body header such as "PROCEDURE A(X NUMBER) ".
                    strArray2 = sb.ToString().Split(new char[] { '^' }, StringSplitOptions.RemoveEmptyEntries);
                    char[] separator = new char[] { ' ', '(', ')' };
                    // Image for procedure/function nodes: starts at 0x18 before the loop and is
                    // changed to 0x17 on a header match, or when the body is missing or wrapped.
                    int num9 = 0x18;
                    upperBound = strArray.Length;
                    for (int i = 0; i < upperBound; i++)
                    {
                        string[] strArray3 = strArray[i].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                        int num10 = strArray2.Length;
                        for (int j = 0; j < num10; j++)
                        {
                            int k;
                            string[] strArray4 = strArray2[j].Split(separator, StringSplitOptions.RemoveEmptyEntries);
                            int num12 = strArray4.GetUpperBound(0);
                            // Headers match only with equal token counts after splitting on spaces
                            // and parentheses; num12 is compared as the last index, then
                            // incremented to the count for the loop.
                            if (num12++ == strArray3.GetUpperBound(0))
                            {
                                for (k = 0; k < num12; k++)
                                {
                                    // A body token of "&" matches any spec token; any other
                                    // difference stops early, leaving k below num12.
                                    if ((strArray4[k] != "&") && (strArray3[k] != strArray4[k]))
                                    {
                                        break;
                                    }
                                }
                                if (k == num12)
                                {
                                    num9 = 0x17;
                                    // Blanking the matched header stops it matching a later
                                    // declaration and from being listed as undeclared below.
                                    strArray2[j] = "";
                                    break;
                                }
                            }
                        }
                        // Only procedure and function declarations get the matched/unmatched
                        // image; any other declaration uses image 0x10, or the text WRAPPED when
                        // the spec itself is wrapped.
                        if (strArray[i].Trim().StartsWith("PROCEDURE") || strArray[i].Trim().StartsWith("FUNCTION"))
                        {
                            // A missing or wrapped body also gives image 0x17 here.
                            if ((flag || blBodyWrapped) && (num9 == 0x18))
                            {
                                num9 = 0x17;
                            }
                            node = new TreeNode(strArray[i].Trim() + (blBodyWrapped ? " #WRAPPED#" : ""), num9, num9);
                        }
                        else if (blWrapped)
                        {
                            node = new TreeNode("WRAPPED", 0x10, 0x10);
                        }
                        else
                        {
                            node = new TreeNode(strArray[i].Trim(), 0x10, 0x10);
                        }
                        tn.Nodes.Add(node);
                    }
                    // Body headers still non-empty matched no spec declaration; each is listed
                    // with image 12 and a Japanese suffix saying it has no declaration.
                    upperBound = strArray2.GetUpperBound(0) + 1;
                    for (int i = 0; i < upperBound; i++)
                    {
                        if (strArray2[i] != "")
                        {
                            node = new TreeNode(strArray2[i] + " 宣言が有りません", 12, 12);
                            tn.Nodes.Add(node);
                        }
                    }
                    break;
                }
                // Other object types add no nodes and return before the ClearBind below.
                default:
                    return;
            }
            // Clears vTABLE, vOWNER and any vTYPE so the next method's binds start from an empty
            // list.
            this.pBind.ClearBind();
        }

        /// <summary>
        /// Adds up to two children to a column node whose Text is the column name: the column
        /// comment when non-empty, then a one-line definition, e.g. NUMBER with precision 10, scale
        /// 2, default 0 and NULLABLE 'N' gives "NUMBER(10,2) DEFAULT 0 NOT NULL".
        /// </summary>
        private void CreateColumnInfo(TreeNode tn, string sOwner, string sTarName, string sTarType)
        {
            tn.Nodes.Clear();
            this.pBind.AddStrBind("vOWNER", 0, sOwner, 0);
            this.pBind.AddStrBind("vTABLE", 0, sTarName, 0);
            this.pBind.AddStrBind("vCOLUMN", 0, tn.Text, 0);
            this.pDyn.CreateDynaset("SELECT COMMENTS FROM ALL_COL_COMMENTS WHERE TABLE_NAME = :vTABLE AND COLUMN_NAME = :vCOLUMN AND OWNER = :vOWNER", this.pBind);
            string str = this.pDyn.GetString(0);
            if (str != "")
            {
                TreeNode newChild = new TreeNode(str, 0x10, 0x10);
                tn.Nodes.Add(newChild);
            }
            str = "SELECT DATA_TYPE, NVL(DATA_LENGTH,0), DATA_PRECISION, DATA_SCALE, DATA_DEFAULT, NULLABLE FROM ALL_TAB_COLUMNS WHERE TABLE_NAME = :vTABLE AND COLUMN_NAME = :vCOLUMN AND OWNER = :vOWNER";
            this.pDyn.CreateDynaset(str, this.pBind);
            string key = this.pDyn.GetString(0);
            // Type names carrying their own parentheses, such as TIMESTAMP(6), are cut to the bare
            // name before a size is appended; a '(' at position 0 is left alone.
            int index = key.IndexOf('(');
            if (index > 0)
            {
                key = key.Substring(0, index);
            }
            if (key == "NUMBER")
            {
                // A NUMBER with no precision is shown as (38,0); otherwise precision and scale
                // come from columns 2 and 3.
                if (this.pDyn.GetString(2) == "")
                {
                    key = key + "(38,0)";
                }
                else
                {
                    key = key + "(" + this.pDyn.GetString(2) + "," + this.pDyn.GetString(3) + ")";
                }
            }
            else if (key.IndexOf("CHAR") >= 0)
            {
                // Any type whose name contains CHAR, such as VARCHAR2 or NCHAR, gets DATA_LENGTH,
                // which NVL turns into 0 when null.
                key = key + "(" + this.pDyn.GetString(1) + ")";
            }
            str = this.pDyn.GetString(4);
            key = key + ((str == "") ? "" : (" DEFAULT " + str));
            // NOT NULL is appended unless NULLABLE is exactly "Y".
            key = key + ((this.pDyn.GetString(5) == "Y") ? "" : " NOT NULL");
            TreeNode node = new TreeNode(key, 8, 8);
            tn.Nodes.Add(node);
            this.pBind.ClearBind();
        }

        /// <summary>
        /// Lists a table's triggers as children of tn, each with one detail child, and relabels tn
        /// with the row count. Returns true when the table has no triggers.
        /// </summary>
        private bool CreateTriggerList(TreeNode tn, string sOwner, string sTarName, string sTarType)
        {
            bool flag2;
            TreeNode newChild = null;
            TreeNode node2 = null;
            int index = 0;
            string str = null;
            tn.Nodes.Clear();
            this.pBind.AddStrBind("vOWNER", 0, sOwner, 0);
            this.pBind.AddStrBind("vTABLE", 0, sTarName, 0);
            // The LEFT JOIN yields one row per error, so a trigger with several errors appears
            // once per row; a trigger without errors comes back with empty TEXT.
            this.pDyn.CreateArrayset("SELECT AT.TRIGGER_NAME,AT.STATUS ,AE.TEXT, TRIGGERING_EVENT,TRIGGER_TYPE,ACTION_TYPE FROM ALL_TRIGGERS AT LEFT JOIN ALL_ERRORS AE ON AT.TRIGGER_NAME = AE.NAME AND AT.OWNER = AE.OWNER WHERE AT.TABLE_NAME = :vTABLE AND AT.OWNER = :vOWNER ORDER BY AT.TRIGGER_NAME", this.pBind, 0);
            // flag3 ends true if there are no triggers or at least one row is ENABLED; it stays
            // false only when every row is disabled, which switches the heading to image 4.
            bool flag3 = this.pDyn.EOF == 1;
            index = 0;
            if (flag2 = this.pDyn.EOF != 0)
            {
                tn.Nodes.Add("NO TRIGGER");
            }
            while (this.pDyn.EOF == 0)
            {
                int imageIndex;
                if (this.pDyn.GetString(1) == "ENABLED")
                {
                    imageIndex = 3;
                    flag3 = true;
                }
                else
                {
                    imageIndex = 4;
                }
                newChild = new TreeNode(this.pDyn.GetString(0), imageIndex, imageIndex);
                // Empty error text gives a detail of ACTION_TYPE:TRIGGER_TYPE,TRIGGERING_EVENT,
                // e.g. "PL/SQL:BEFORE EACH ROW,INSERT"; a TRIGGER_TYPE of UNDEFINED is shown as
                // COMPOUND.
                if ((str = this.pDyn.GetString(2)) == "")
                {
                    if ((str = this.pDyn.GetString(4)) == "UNDEFINED")
                    {
                        str = "COMPOUND";
                    }
                    node2 = new TreeNode(this.pDyn.GetString(5).Trim() + ":" + str + "," + this.pDyn.GetString(3), 0x15, 0x15);
                }
                else
                {
                    // With error text the trigger name turns red and the detail is the error
                    // message.
                    newChild.ForeColor = Color.Red;
                    node2 = new TreeNode(str, 12, 12);
                }
                tn.Nodes.Add(newChild);
                newChild.Nodes.Add(node2);
                this.pDyn.MoveNext();
                index++;
            }
            // The heading is the Japanese label followed by the row count, e.g. "(3)" for three
            // rows.
            tn.Text = string.Format("{1}({0})", index, "トリガー");
            if (!flag3)
            {
                tn.SelectedImageIndex = tn.ImageIndex = 4;
            }
            this.pBind.ClearBind();
            return flag2;
        }

        /// <summary>
        /// Lists every non-CHECK constraint on the table with its column list and, for foreign
        /// keys, the referenced table and columns; disabled constraints are red and the heading
        /// shows the count.
        /// </summary>
        private void CreateConstraintInfo(TreeNode tn, string sOwner, string sTarName, string sTarType)
        {
            string str5;
            string str = "";
            int imageIndex = 0;
            int index = 0;
            // pDyn2 runs the per-constraint column queries while pDyn is still stepping through
            // the constraint rows.
            this.pDyn2.SetDB(this.myDB);
            this.pBind2.AddStrBind("vOWNER", 0, sOwner, 0);
            this.pBind2.AddStrBind("vTABLE", 0, sTarName, 0);
            // vCON is the third bind (position 2), sized 30, and is re-set by SetStrValue(2, ...)
            // for each lookup, so these binds must stay in this order.
            this.pBind2.AddStrBind("vCON", 0, "", 30);
            tn.Nodes.Clear();
            string str2 = "SELECT CONSTRAINT_NAME, CONSTRAINT_TYPE , R_CONSTRAINT_NAME, STATUS FROM ALL_CONSTRAINTS WHERE CONSTRAINT_TYPE <> 'C' AND TABLE_NAME = :vTABLE AND OWNER = :vOWNER ORDER BY CONSTRAINT_NAME";
            this.pDyn.CreateArrayset(str2, this.pBind2, 0);
            while (this.pDyn.EOF == 0)
            {
                str2 = "SELECT COLUMN_NAME FROM ALL_CONS_COLUMNS WHERE TABLE_NAME = :vTABLE AND OWNER = :vOWNER AND CONSTRAINT_NAME = :vCON ORDER BY POSITION";
                this.pBind2.SetStrValue(2, this.pDyn.GetString(0));
                // CreateArrayset's return value, the row count, sizes the column array; columns
                // are joined in POSITION order, e.g. "ID,SEQ".
                int num4 = this.pDyn2.CreateArrayset(str2, this.pBind2, 0);
                string[] strArray = new string[num4];
                for (int i = 0; i < num4; i++)
                {
                    strArray[i] = this.pDyn2.GetString(0);
                    this.pDyn2.MoveNext();
                }
                str5 = string.Join(",", strArray);
                str = this.pDyn.GetString(1);
                str2 = this.pDyn.GetString(0);
                // CONSTRAINT_TYPE picks text and image: P primary key 9, U unique 10, R foreign
                // key 11, anything else UNKNOWN with 12.
                if (str == "P")
                {
                    str2 = str2 + " PRIMARY KEY ( " + str5 + " )";
                    imageIndex = 9;
                }
                else if (str == "U")
                {
                    str2 = str2 + " UNIQUE KEY ( " + str5 + " )";
                    imageIndex = 10;
                }
                else if (str == "R")
                {
                    str2 = str2 + " FOREIGN KEY ( " + str5 + " ) REFERENCES ";
                    // For a foreign key, vCON becomes R_CONSTRAINT_NAME, so this query reads the
                    // referenced constraint's columns under the same owner; its table name is
                    // taken from the first row.
                    this.pBind2.SetStrValue(2, this.pDyn.GetString(2));
                    string str4 = "SELECT TABLE_NAME, COLUMN_NAME FROM ALL_CONS_COLUMNS WHERE CONSTRAINT_NAME = :vCON AND OWNER = :vOWNER  ";
                    num4 = this.pDyn2.CreateArrayset(str4, this.pBind2, 0);
                    strArray = new string[num4];
                    string str3 = this.pDyn2.GetString(0);
                    for (int i = 0; i < num4; i++)
                    {
                        strArray[i] = this.pDyn2.GetString(1);
                        this.pDyn2.MoveNext();
                    }
                    str5 = string.Join(",", strArray);
                    str2 = str2 + str3 + "( " + str5 + " )" + ((this.pDyn.GetString(2) == "") ? "" : " ON DELETE CASCADE");
                    imageIndex = 11;
                }
                else
                {
                    str2 = str2 + " UNKNOWN KEY ( " + str5 + " )";
                    imageIndex = 12;
                }
                TreeNode newChild = new TreeNode(str2, imageIndex, imageIndex);
                // STATUS DISABLED paints the node red.
                if (this.pDyn.GetString(3) == "DISABLED")
                {
                    newChild.ForeColor = Color.Red;
                }
                tn.Nodes.Add(newChild);
                this.pDyn.MoveNext();
                index++;
            }
            tn.Text = string.Format("{1}({0})", index, "制約");
            // Closes pDyn2's recordset and clears pBind2; pBind is untouched by this method.
            this.pDyn2.CloseRecordset();
            this.pBind2.ClearBind();
        }

        /// <summary>
        /// Lists the table's indexes, skipping any whose name backs a non-CHECK constraint. Rows
        /// arrive one per index column, ordered by index name, so the loop builds each index's text
        /// across its rows and emits it when the name changes, with a final emit after the loop.
        /// </summary>
        private void CreateIndexInfo(TreeNode tn, string sOwner, string sTarName, string sTarType)
        {
            string str;
            string str3;
            TreeNode newChild;
            string str4;
            int num3;
            string str5;
            string str6 = "";
            int index = 0;
            bool flag = false;
            tn.Nodes.Clear();
            flag = false;
            this.pBind.AddStrBind("vOWNER", 0, sOwner, 0);
            this.pBind.AddStrBind("vTABLE", 0, sTarName, 0);
            // Names of indexes behind the table's constraints; a built index whose name appears
            // here is not added.
            int arrayLen = this.pDyn.CreateArrayset("SELECT INDEX_NAME FROM ALL_CONSTRAINTS WHERE TABLE_NAME = :vTABLE AND CONSTRAINT_TYPE <> 'C' AND OWNER = :vOWNER", this.pBind, 0);
            string[] strArray1 = new string[arrayLen];
            for (num3 = 0; num3 < arrayLen; num3++)
            {
                strArray1[num3] = this.pDyn.GetString(0);
                this.pDyn.MoveNext();
            }
            // VISIBILITY is selected only when blOra11g is set; otherwise a constant 'VISIBLE'
            // fills the same column, so column 6 reads the same either way. ALL_TAB_COLS supplies
            // DATA_DEFAULT per indexed column.
            str = "SELECT UI.INDEX_NAME, UIC.COLUMN_NAME, UI.INDEX_TYPE, UIC.DESCEND, UI.UNIQUENESS, UTC.DATA_DEFAULT " + (this.blOra11g ? ", VISIBILITY " : ", 'VISIBLE' ") + "FROM ALL_INDEXES UI INNER JOIN ALL_IND_COLUMNS UIC ON UI.INDEX_NAME = UIC.INDEX_NAME  AND UIC.INDEX_OWNER = :vOWNER INNER JOIN ALL_TAB_COLS UTC ON  UTC.TABLE_NAME = UI.TABLE_NAME AND UIC.COLUMN_NAME = UTC.COLUMN_NAME AND UTC.OWNER = :vOWNER WHERE UI.TABLE_NAME = :vTABLE AND UI.OWNER = :vOWNER ORDER BY UI.INDEX_NAME, COLUMN_POSITION";
            this.pDyn.CreateArrayset(str, this.pBind, 0, "SELECT COUNT(TABLE_NAME) FROM ALL_IND_COLUMNS WHERE TABLE_OWNER = :vOWNER AND TABLE_NAME = :vTABLE");
            string str2 = "";
            str = str3 = "";
            // str holds the text of the index being built, str3 its name and str6 its one-letter
            // kind.
            while (this.pDyn.EOF != 1)
            {
                str4 = this.pDyn.GetString(0);
                // A new index name starts here; the previous index, if any, is emitted first.
                if (str2 != str4)
                {
                    str2 = str4;
                    if (str != "")
                    {
                        num3 = 0;
                        while (num3 < arrayLen)
                        {
                            if (strArray1[num3] == str3)
                            {
                                break;
                            }
                            num3++;
                        }
                        // num3 reaching arrayLen means the name is not a constraint index, so it
                        // is shown; num3 is then reused as the image offset.
                        if (num3 == arrayLen)
                        {
                            // The trailing comma is replaced by " )", e.g. "IX1 NORMAL INDEX ( A,B
                            // DESC," becomes "IX1 NORMAL INDEX ( A,B DESC )".
                            str = str.Substring(0, str.Length - 1) + " )";
                            if (str6 == "T")
                            {
                                num3 = 0;
                            }
                            else if (str6 == "B")
                            {
                                num3 = 1;
                            }
                            else if (str6 == "U")
                            {
                                num3 = 2;
                            }
                            else
                            {
                                num3 = 0;
                            }
                            // Image 13 plus 0 for normal or unknown, 1 for bitmap, 2 for unique.
                            // flag still holds the previous row, which belongs to the index being
                            // emitted, so an INVISIBLE index turns red.
                            newChild = new TreeNode(str, 13 + num3, 13 + num3);
                            if (flag)
                            {
                                newChild.ForeColor = Color.Red;
                            }
                            tn.Nodes.Add(newChild);
                            index++;
                        }
                        str = "";
                    }
                    // INDEX_TYPE values ending in NORMAL, such as FUNCTION-BASED NORMAL, are split
                    // by UNIQUENESS; BITMAP has its own kind; anything else is UNKNOWN.
                    str6 = this.pDyn.GetString(2);
                    if (str6 == "BITMAP")
                    {
                        str = str4 + " BITMAP INDEX ( ";
                        str6 = "B";
                    }
                    else if (str6.EndsWith("NORMAL", StringComparison.Ordinal))
                    {
                        if (this.pDyn.GetString(4) == "NONUNIQUE")
                        {
                            str = str4 + " NORMAL INDEX ( ";
                            str6 = "T";
                        }
                        else
                        {
                            str = str4 + " UNIQUE INDEX ( ";
                            str6 = "U";
                        }
                    }
                    else
                    {
                        str = str4 + " UNKNOWN INDEX ( ";
                        str6 = "Unknown";
                    }
                    str3 = str4;
                }
                str5 = this.pDyn.GetString(3);
                string str7 = this.pDyn.GetString(5);
                // A DATA_DEFAULT of three or more characters that starts and ends with a double
                // quote is shown with those quotes removed in place of the column name; otherwise
                // COLUMN_NAME is used.
                if (((str7.Length <= 2) || (str7.Substring(0, 1) != "\"")) || (str7.Substring(str7.Length - 1, 1) != "\""))
                {
                    str7 = this.pDyn.GetString(1);
                }
                else
                {
                    str7 = str7.Substring(1, str7.Length - 2);
                }
                // Directions other than ASC follow the column, e.g. "B DESC,"; every column ends
                // with a comma.
                str = str + str7 + ((str5 == "ASC") ? "" : (" " + str5)) + ",";
                // Set on every row, so at emit time it reflects the index's last column row.
                flag = this.pDyn.GetString(6) == "INVISIBLE";
                this.pDyn.MoveNext();
            }
            // Emits the final index, which no name change follows, using the same filter, text and
            // image rules.
            if (str != "")
            {
                num3 = 0;
                while (num3 < arrayLen)
                {
                    if (strArray1[num3] == str3)
                    {
                        break;
                    }
                    num3++;
                }
                if (num3 == arrayLen)
                {
                    str = str.Substring(0, str.Length - 1) + " )";
                    if (str6 == "T")
                    {
                        num3 = 0;
                    }
                    else if (str6 == "B")
                    {
                        num3 = 1;
                    }
                    else if (str6 == "U")
                    {
                        num3 = 2;
                    }
                    else
                    {
                        num3 = 0;
                    }
                    newChild = new TreeNode(str, 13 + num3, 13 + num3);
                    if (flag)
                    {
                        newChild.ForeColor = Color.Red;
                    }
                    tn.Nodes.Add(newChild);
                    index++;
                }
            }
            // The heading is the Japanese label followed by the number of indexes actually added.
            tn.Text = string.Format("{1}({0})", index, "索引");
            this.pBind.ClearBind();
        }
    }
}
