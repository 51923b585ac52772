/*
 * Starts the form hidden and runs the whole search once, with no input, then exits. The click
 * handler reads syvino_sr.dat from the fcadini folder beside the executable, builds pipe sections
 * and the adjacency list, walks from each head node to the end node with search, and writes
 * syvino_jg.dat and syvino_jg1.dat. An error thrown outside the per-head walks ends with
 * syvino_jg.dat holding just 1.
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
        public FormMain()
        {
            InitializeComponent();
        }
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Minimized and off the taskbar, the window stays out of sight while the search runs.
            WindowState = FormWindowState.Minimized;
            ShowIcon = false;
            ShowInTaskbar = false;
            btnSearch.PerformClick();
        }

        /// <summary>
        /// 此代码用于不同的BIM软件中管段搜索算法，搜索之前，需要将管段信息应答文件导入到指定文件夹中，
        /// 获得搜索答案之后，需要将答案信息发回BIM软件。
        /// 
        /// 将搜索之前和搜索之后的文件交互统一处理为：
        /// 1、搜索之前，判断管段搜索的应答文件是否存在，如果不存在，直接退出搜索
        /// 2、读取搜索应答文件，如果将起始节点和终止节点及管段列表搜索到管段对象集合中
        /// 3、完成 搜索过程和搜索结果的过程
        /// 4、结果文件，如果搜索成功，那么返回搜索结果信息文件，直接退出；如果搜索失败，返回失败结果文件，直接退出；如果发生程序错误，返回失败结果文件，直接退出
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                psSource = new List<PipeSection>();
                var srPath = GetPathNow() + "\\fcadini\\syvino_sr.dat";
                // Without the input file, no result file is written and the program exits.
                if (!File.Exists(srPath))
                {
                    Application.Exit();
                    return;
                }
                var txtSource = File.ReadAllLines(srPath, System.Text.Encoding.Default).ToList();
                // The first line is the end node every walk must reach; the second is the head
                // count n, and the heads are nodes 1 to n.
                var m = int.Parse(txtSource[0]);
                var n = int.Parse(txtSource[1]);
                // Sections are numbered in file order from n + 1, e.g. with n = 2 the first
                // section line gets number 3.
                int pipeSectionNumber = n + 1;
                txtSource = txtSource.GetRange(2, txtSource.Count - 2);
                txtSource.ForEach(txt =>
                {
                    // Each line is start,end; a line with fewer than two fields or a non-number
                    // throws to the outer catch.
                    var fields = txt.Split(',');
                    PipeSection p = new PipeSection();
                    p.StartNode = int.Parse(fields[0]);
                    p.EndNode = int.Parse(fields[1]);
                    p.PipeSectionNumber = pipeSectionNumber;
                    psSource.Add(p);
                    pipeSectionNumber++;
                });
                for (int i = 1; i <= n; i++)
                {
                    // A head's section is the first one ending at node i; if none exists, First
                    // throws and the result file gets 1.
                    PipeSection p = psSource.Where(ps => ps.EndNode.Equals(i)).First();
                    nozzlespsSource.Add(p);
                }
                nozzlespsSource = nozzlespsSource.OrderBy(ps => ps.EndNode).ToList();//给喷头集合排序
                psSource = psSource.OrderBy(ps => ps.PipeSectionNumber).ToList();//给管段集合排序
                psSource.ForEach(ps =>
                {
                    nodes.Add(ps.StartNode);
                    nodes.Add(ps.EndNode);
                });
                nodes = nodes.Distinct().OrderBy(node => node).ToList();//找出节点集合
                // g is indexed by node number, so its length is the largest node plus one; indices
                // that are no node keep empty lists.
                g = new List<int>[nodes.Max() + 1];//给邻接表分配节点空间
                for (int i = 0; i < g.Length; i++)
                {
                    g[i] = new List<int>();
                }
                nodes.ForEach(node =>
                {
                    var neighbours = psSource.Where(ps => ps.EndNode.Equals(node)).ToList();
                    neighbours.ForEach(ps => { g[node].Add(ps.StartNode); });
                });//在节点集合中找到互为邻居的点，并生成邻接表以存储图中的边
                int found = 0;
                for (int i = 0; i < nozzlespsSource.Count; i++)
                {
                    // Reset before every head so edge marks and the path stack of the previous
                    // walk do not carry over; paths is not reset, so routes accumulate across
                    // heads.
                    init(g.Length, psSource.Count, psSource);
                    // A head counts as found only when its search adds a route and ends without an
                    // error. A failing search is swallowed here and left to the check below.
                    try
                    {
                        start = nozzlespsSource[i].EndNode;
                        end = m;
                        var count = paths.Count;
                        visitNodes.Add(start);
                        search(start);
                        if (paths.Count > count)
                            found++;
                    }
                    catch { }
                }
                var jgPath = GetPathNow() + "\\fcadini\\syvino_jg.dat";
                StreamWriter sw = new StreamWriter(jgPath, false, System.Text.Encoding.Default);
                // A head that is not found writes code 1 instead of routes. Duplicate routes are
                // dropped only when writing.
                if (found < n)
                    sw.WriteLine(1);
                else
                    paths.Distinct().ToList().ForEach(str => { sw.WriteLine(str); });
                sw.Close();
                var jg1Path = GetPathNow() + "\\fcadini\\syvino_jg1.dat";
                if (!File.Exists(jg1Path))
                    File.Create(jg1Path).Close();
                StreamWriter sw1 = new StreamWriter(jg1Path, false, System.Text.Encoding.Default);
                // syvino_jg1.dat is written only here, so the catch below leaves it as it was.
                sw1.WriteLine("1");
                sw1.Close();
            }
            catch
            {
                var jgPath = GetPathNow() + "\\fcadini\\syvino_jg.dat";
                StreamWriter sw = new StreamWriter(jgPath, false, System.Text.Encoding.Default);
                sw.WriteLine("1");
                sw.Close();
            }
            Application.Exit();
        }
    }
}
