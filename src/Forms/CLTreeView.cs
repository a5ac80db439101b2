/*
 * A TreeView that builds its nodes from DataTable rows and finds nodes again by their Tag. The
 * caption overload of FillTreeNode clears the tree, may add a root caption node, and passes it to
 * the topNode overload, which adds one node per row. With multiGrade, rows nest by code prefix.
 * Image indices come from child and IsFree flags, then from expand and collapse events. Both fill
 * overloads share the isloading flag, so a fill started during another fill returns without doing
 * anything.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CL.Utility;

namespace TALVITOR.ExamClient.Forms
{
    public class CLTreeView : TreeView
    {

       

        /// <summary>
        /// True only while the topNode overload runs, and cleared in its finally block.
        /// </summary>
        bool isloading = false;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("微软.性能", "CA1811:AvoidUncalledPrivateCode")]

        int _courseType = -1;

        /// <summary>
        /// 课程类型
        /// </summary>
        public int CourseType
        {
            // _courseType starts at -1. Only the value 0 changes images, giving index 3 to rows
            // that have children and whose IsFree value is false.
            get { return _courseType; }
            set { _courseType = value; }
        }

        public CLTreeView()
        {

            // The handlers below overwrite any image index set during a fill once the user expands
            // or collapses a node.
            this.HideSelection = false;
            this.AfterExpand += new TreeViewEventHandler(CLTreeView_AfterExpand);
            this.AfterCollapse += new TreeViewEventHandler(CLTreeView_AfterCollapse);
        }


        private void CLTreeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {

            e.Node.ImageIndex = 0;//树节点图片的索引
            e.Node.SelectedImageIndex = 0;//双击树节点的父节点图标发生变化

        }
        private void CLTreeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            e.Node.ImageIndex = 1;//树节点图片的索引
            e.Node.SelectedImageIndex = 1;//双击树节点的父节点图标发生变化
        }
        /// <summary>
        /// Any exception thrown while the base control handles a message is swallowed, including
        /// exceptions from event handlers raised during that handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);
            }
            catch
            {
            }
        }



        public void FillTreeNode(string caption, DataTable tblList, string codeField, string nameField, string idField, bool itemFormat_Is_CodeAndName, bool multiGrade)
        {
            if (isloading)
            {
                return;
            }
            TreeNode node = null;
            if (this.Nodes.Count > 0)
            {
                this.Nodes.Clear();
            }
            // caption must not be null. If it is empty, node stays null and rows are added at the
            // top level.
            if (caption.Length > 0)
            {
                // Add(key, text) gives this node an empty Name, so in multiGrade mode its name is
                // a prefix of every code.
                node = this.Nodes.Add(string.Empty, caption) as TreeNode;
                node.Tag = string.Empty;
                node.ImageIndex = 0;//树节点图片的索引
                node.SelectedImageIndex = 0;
            }
            FillTreeNode(node, tblList, string.Empty, codeField, nameField, idField, itemFormat_Is_CodeAndName, multiGrade);

        }

        /// <summary>
        /// filterSql goes to DataTable.Select, and an empty string selects every row. In multiGrade
        /// mode, rows must come in an order where each parent precedes its children, for example
        /// codes 01, 0101, 0102, 02.
        /// </summary>
        public void FillTreeNode(TreeNode topNode, DataTable tblList, string filterSql, string codeField, string nameField, string idField, bool itemFormat_Is_CodeAndName, bool multiGrade)
        {
            if (!isloading)
            {
                try
                {
                    isloading = true;

                    this.BeginUpdate();

                    TreeNode parentitemNode = null;

                    bool hasChildField = tblList.Columns.Contains("有无子节点");
                    string nextName = string.Empty;
                    DataRow[] rowsSubject = tblList.Select(filterSql);

                    bool hasFreeField = tblList.Columns.Contains("IsFree");

                    foreach (DataRow row in rowsSubject)
                    {
                        // codeField is used when it is not empty, otherwise nameField. The value
                        // becomes the node Name and, without idField, its Tag.
                        nextName = CL.Utility.TypeConvert.ToString(row[codeField.Length > 0 ? codeField : nameField]);
                        // With itemFormat_Is_CodeAndName, code 01 and name Math give the caption
                        // "[01]:Math". codeField must then be a real column.
                        string itemAddCaption = Convert.ToString(itemFormat_Is_CodeAndName ? ("[" + CL.Utility.TypeConvert.ToString(row[codeField]) + "]:" + CL.Utility.TypeConvert.ToString(row[nameField])) : CL.Utility.TypeConvert.ToString(row[nameField]));

                        if (multiGrade)
                        {
                            // Walks up from the last added node until its Name is shorter than the
                            // new code. After 0101, the code 0102 climbs to 01 and becomes its
                            // child. A top-level row stops at topNode, or reaches null when there
                            // is none.
                            while (parentitemNode != null && parentitemNode.Name.Length >= nextName.Length)
                            {
                                parentitemNode = parentitemNode.Parent;
                            }
                            if (parentitemNode == null)
                            {
                                if (topNode == null)
                                {
                                    parentitemNode = this.Nodes.Add(itemAddCaption);
                                }
                                else
                                {
                                    parentitemNode = topNode.Nodes.Add(itemAddCaption);
                                }

                            }
                            else if (nextName.IndexOf(parentitemNode.Name) == 0)
                            {
                                parentitemNode = parentitemNode.Nodes.Add(itemAddCaption);
                            }
                            else
                            {
                                // The row gets no node if the remaining parent is not its prefix.
                                // For example, after 0101, code 02AB climbs to 01, which does not
                                // prefix it, so the row is skipped.
                                continue;
                            }
                        }
                        else if (topNode == null)
                        {
                            parentitemNode = this.Nodes.Add(itemAddCaption);
                        }
                        else
                        {
                            parentitemNode = topNode.Nodes.Add(itemAddCaption);
                        }
                        // Add(text) leaves Name empty, and the prefix walk for later rows reads
                        // this Name.
                        parentitemNode.Name = nextName;
                        if (idField.Length > 0)
                        {
                            parentitemNode.Tag = row[idField];
                        }
                        else
                        {
                            parentitemNode.Tag = nextName;
                        }
                        // Rows flagged in the 有无子节点 column get image 2, or image 3 under the
                        // CourseType rule. All other rows get image 0.
                        if (hasChildField && CL.Utility.TypeConvert.ToBool(row["有无子节点"]))
                        {
                            if (this._courseType == 0 && hasFreeField != false && CL.Utility.TypeConvert.ToBool(row["IsFree"]) == false)
                            {
                                parentitemNode.ImageIndex = 3;
                                parentitemNode.SelectedImageIndex = 3;
                            }
                            else
                            {
                                parentitemNode.ImageIndex = 2;
                                parentitemNode.SelectedImageIndex = 2;
                            }
                        }
                        else
                        {
                            parentitemNode.ImageIndex = 0;//树节点子节点图片的索引
                            parentitemNode.SelectedImageIndex = 0;//双击树节点的子节点图标发生变化
                        }
                    }
                    if (topNode != null)
                    {
                        // Expanding raises AfterExpand, which sets topNode's image to 1.
                        topNode.Expand();
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // Runs even when an exception is rethrown, so painting resumes and later fills
                    // are not blocked by a stuck isloading flag.
                    this.EndUpdate();
                    isloading = false;
                }
            }

        }


        /// <summary>
        /// Depth-first search that compares the string form of each Tag with idValue. A parent is
        /// checked before its children, and the first match in that order is returned, or null if
        /// none matches.
        /// </summary>
        public TreeNode FindTreeNode(string idValue)
        {
            TreeNode findnode = null;
            foreach (TreeNode node in this.Nodes)
            {
                // Stops the outer loop once a recursive search into a previous sibling has found a
                // match.
                if (findnode != null)
                {
                    break;
                }

                if (node.Nodes.Count > 0)
                {
                    if (CL.Utility.TypeConvert.ToString(node.Tag) == idValue)
                    {
                        findnode = node;
                        break;
                    }
                    findnode = FindTreeNode(node, idValue);
                }
                else if (CL.Utility.TypeConvert.ToString(node.Tag) == idValue)
                {
                    findnode = node;
                }
            }
            return findnode;
        }

        /// <summary>
        /// Same pre-order search restricted to parentNode's descendants. A match in a subtree ends
        /// the loop through the check at the top of the next pass.
        /// </summary>
        private TreeNode FindTreeNode(TreeNode parentNode, string idValue)
        {
            TreeNode findnode = null;
            foreach (TreeNode node in parentNode.Nodes)
            {
                if (findnode != null)
                {
                    break;
                }

                if (node.Nodes.Count > 0)
                {
                    if (CL.Utility.TypeConvert.ToString(node.Tag) == idValue)
                    {
                        findnode = node;
                        break;
                    }

                    findnode = FindTreeNode(node, idValue);
                }
                else if (CL.Utility.TypeConvert.ToString(node.Tag) == idValue)
                {
                    findnode = node;
                }
            }
            return findnode;
        }




    }
}
