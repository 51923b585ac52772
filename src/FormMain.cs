/*
 * Lists routes from one head node to the end node by a recursive walk over shared static state.
 * The adjacency list g holds, for each node, the start nodes of the sections ending there, so the
 * walk runs from a section's end node back toward its start node. visitNodes is the current path
 * stack and visit marks edges by (from, to) pair; init must reset both before each head's walk.
 * Each completed route is appended to paths as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SYVINO
{
    public partial class FormMain : Form
    {
        private static List<int> visitNodes;
        private static List<int>[] g;//定义邻接表
        private static bool[,] visit;
        private int start, end;//起始节点和终止节点
        private List<int> nodes = new List<int>();//定义节点集合
        private List<PipeSection> psSource = new List<PipeSection>();//定义管段集合
        private List<PipeSection> nozzlespsSource = new List<PipeSection>();//定义起始节点集合
        private List<string> paths = new List<string>();//定义路径集合
        /// <summary>
        /// 含有DFS函数的深搜算法，startNode表示起始节点
        /// </summary>
        /// <param name="startNode"></param>
        private void search(int startNode)
        {
            if (startNode == end)
            {
                // Route text is the head node, then one section number per step, each followed by
                // a comma: stack 1,5,9 with section 3 running 5→1 and section 7 running 9→5 gives
                // "1,3,7,".
                string route = visitNodes[0].ToString() + ",";
                for (int i = 0; i < visitNodes.Count; i++)
                {
                    if (i == visitNodes.Count - 1)
                        break;
                    // First throws when no section joins the pair; the caller's catch absorbs it.
                    PipeSection p = psSource.Where(ps =>
                    {
                        if (ps.StartNode.Equals(visitNodes[i + 1]))
                            return ps.EndNode.Equals(visitNodes[i]);
                        return false;
                    }).First();
                    route = route + p.PipeSectionNumber.ToString() + ",";
                }
                paths.Add(route);
                // Pops the end node and carries on from the new top of the stack.
                visitNodes.RemoveAt(visitNodes.Count - 1);
                MoveNext();
                return;
            }
            // Once the stack is empty the walk is over, so this frame takes no further neighbour.
            for (int i = 0; i < g[startNode].Count && visitNodes.Count > 0; i++)
            {
                // An edge already marked is unmarked instead of taken.
                if (!visit[startNode, g[startNode][i]])
                {
                    visit[startNode, g[startNode][i]] = true;
                    visitNodes.Add(g[startNode][i]);
                    search(g[startNode][i]);
                }
                else
                    visit[startNode, g[startNode][i]] = false;
                // After the last neighbour, back off one node, unless the stack is already empty.
                if (i == g[startNode].Count - 1 && visitNodes.Count > 0)
                {
                    visitNodes.RemoveAt(visitNodes.Count - 1);
                    MoveNext();
                }
            }
        }

        private void MoveNext()
        {
            if (visitNodes.Count == 0)
                return;
            search(visitNodes[visitNodes.Count - 1]);
        }
        private static void init(int n, int m, List<PipeSection> ps)
        {
            visit = new bool[n, n];
            visitNodes = new List<int>();
        }
        private string GetPathNow()
        {
            var module = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0];
            return Path.GetDirectoryName(module.FullyQualifiedName);
        }
    }
}
