/*
 * Static helpers over TreeView and TreeNode: short wrappers for creating, expanding, selecting and
 * hit-testing nodes, plus recursive walks. Text lookups scan only the direct children of a node
 * with CgStringUtil.IsEquals and stop at the first match. The collecting walks are depth-first and
 * add a node's descendants before the node itself. The check-box helpers do nothing unless the
 * owning TreeView has CheckBoxes turned on.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Milavel.General.ComFramework.Utils;

namespace Milavel.General.WinFramework.Utils
{
    /// <summary>
    /// TreeViewユーティリティ
    /// </summary>
    public static class CgTreeViewUtil
    {
        #region シーケンス
        /// <summary>
        /// ノードを生成する
        /// </summary>
        public static TreeNode CreateNode(string text)
        {
            return new TreeNode(text);
        }

        /// <summary>
        /// ノードを生成する
        /// </summary>
        public static TreeNode CreateNode(int imageIndex, int selectedImageIndex)
        {
            // Creates a node with empty text, for cases where only the images matter.
            return new TreeNode("", imageIndex, selectedImageIndex);
        }

        /// <summary>
        /// ノードを生成する
        /// </summary>
        public static TreeNode CreateNode(string text, int imageIndex, int selectedImageIndex)
        {
            return new TreeNode(text, imageIndex, selectedImageIndex);
        }

        /// <summary>
        /// ノードを展開する
        /// </summary>
        public static void ExpandNode(TreeNode treeNode)
        {
            treeNode.Expand();
        }

        /// <summary>
        /// ノードを可視状態にする
        /// </summary>
        public static void EnsureVisible(TreeNode treeNode)
        {
            treeNode.EnsureVisible();
        }

        /// <summary>
        /// 選択中ノードを取得する
        /// </summary>
        public static TreeNode GetSelectedNode(TreeView treeView)
        {
            return treeView.SelectedNode;
        }

        /// <summary>
        /// ノードを選択する
        /// </summary>
        public static void SetSelectedNode(TreeNode treeNode)
        {
            // Uses the node's own TreeView, so the node has to be in a tree already; a detached
            // node has no TreeView to set.
            treeNode.TreeView.SelectedNode = treeNode;
        }

        /// <summary>
        /// ノードをテキストから選択する
        /// </summary>
        public static void SetSelectedNodeByText(TreeNode treeNode, string text)
        {
            // Only direct children are searched, not grandchildren. The first match wins, and with
            // no match the selection is left as it was.
            foreach (TreeNode chiled in treeNode.Nodes)
            {
                if (CgStringUtil.IsEquals(chiled.Text, text, true))
                {
                    SetSelectedNode(chiled);
                    return;
                }
            }
        }

        /// <summary>
        /// ノードをテキストから取得する
        /// </summary>
        public static TreeNode GetNodeByText(TreeNode treeNode, string text)
        {
            foreach (TreeNode chiled in treeNode.Nodes)
            {
                if (CgStringUtil.IsEquals(chiled.Text, text, true))
                {
                    return chiled;
                }
            }
            // Null means no direct child has the text.
            return null;
        }

        /// <summary>
        /// ノードを座標から取得する
        /// </summary>
        public static TreeNode GetNodeAtPoint(TreeView treeView, Point point)
        {
            // The point is in the TreeView's client coordinates; the result is null when no node
            // is there.
            return treeView.GetNodeAt(point);
        }

        /// <summary>
        /// ノードの子ノードを削除する
        /// </summary>
        public static void RemoveChildNodes(TreeNode treeNode)
        {
            if (treeNode.Nodes.Count > 0)
            {
                treeNode.Nodes.Clear();
            }
        }

        /// <summary>
        /// 【ノード一覧取得】
        /// </summary>
        public static List<TreeNode> GetAllNode(TreeView treeView)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            foreach (TreeNode node in treeView.Nodes)
            {
                // Descendants go in before the root itself. Example: root A with child B, which
                // has child C, yields C, B, A.
                GetNodes(node, nodes);
                nodes.Add(node);
            }
            return nodes;
        }

        /// <summary>
        /// 【ノード一覧取得】
        /// </summary>
        public static void GetNodes(TreeNode treeNode, List<TreeNode> nodes)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                if (HasChildNodes(node) == true)
                {
                    GetNodes(node, nodes);
                }
                // Each node is added after its own subtree, matching the order in GetAllNode.
                nodes.Add(node);
            }
        }

        /// <summary>
        /// 【ノードの第一階層を取得】
        /// </summary>
        public static List<TreeNode> GetRootNodes(TreeView treeView)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            foreach (TreeNode node in treeView.Nodes)
            {
                // Top-level nodes have a null Parent, so every node in treeView.Nodes is taken;
                // the result is a new list holding the roots.
                if (CgInstanceUtil.IsNull(node.Parent))
                {
                    nodes.Add(node);
                }
            }
            return nodes;
        }

        /// <summary>
        /// 【ノードの名前一覧から末端ノードの名前一覧を取得】
        /// </summary>
        public static void GetLeafNodeNames(TreeNode treeNode, List<string> names)
        {
            // A start node with no children counts as a leaf and contributes its own text;
            // otherwise leaf texts are gathered depth-first.
            if (IsLeafNode(treeNode) == true)
            {
                names.Add(treeNode.Text);
                return;
            }
            foreach (TreeNode node in treeNode.Nodes)
            {
                GetLeafNodeNames(node, names);
            }
        }

        /// <summary>
        /// 【ノードの名前一覧からチェック済み末端ノードの名前一覧を取得】
        /// </summary>
        public static void GetCheckedLeafNodeNames(TreeNode treeNode, List<string> names)
        {
            // With CheckBoxes off the walk is skipped and names is left unchanged; the node must
            // be attached to a TreeView.
            if (treeNode.TreeView.CheckBoxes == true)
            {
                if (IsLeafNode(treeNode) == true)
                {
                    // An unchecked leaf falls through to a loop over no children and adds nothing;
                    // the checked state of inner nodes is not looked at.
                    if (treeNode.Checked == true)
                    {
                        names.Add(treeNode.Text);
                        return;
                    }
                }
                foreach (TreeNode node in treeNode.Nodes)
                {
                    GetCheckedLeafNodeNames(node, names);
                }
            }
        }

        /// <summary>
        /// 【ノードのチェック状態】
        /// </summary>
        public static void SetNodesChecked(TreeNode treeNode, bool isChecked)
        {
            // Changes the descendants only, not treeNode itself. Each assignment to Checked can
            // raise the TreeView's BeforeCheck and AfterCheck events.
            if (treeNode.TreeView.CheckBoxes == true)
            {
                foreach (TreeNode node in treeNode.Nodes)
                {
                    node.Checked = isChecked;

                    if (HasChildNodes(node) == true)
                    {
                        SetNodesChecked(node, isChecked);
                    }
                }
            }
        }

        /// <summary>
        /// 【ノード文字色セット】
        /// </summary>
        public static void SetNodesForeColor(TreeNode treeNode, Color color)
        {
            // Colours descendants only, leaving treeNode itself as it is, and works whether or not
            // check boxes are shown.
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.ForeColor = color;

                if (HasChildNodes(node) == true)
                {
                    SetNodesForeColor(node, color);
                }
            }
        }

        /// <summary>
        /// 【ノード判定】
        /// </summary>
        public static bool IsLeafNode(TreeNode treeNode)
        {
            return (HasChildNodes(treeNode) == false);
        }

        /// <summary>
        /// 【ノード判定】
        /// </summary>
        public static bool HasChildNodes(TreeNode treeNode)
        {
            // Counts direct children only, so an expanded or collapsed state makes no difference.
            return (treeNode.Nodes.Count > 0);
        }
        #endregion
    }
}
