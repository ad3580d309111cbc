namespace SelreVik.NA.Main
{
    partial class FrmNA
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNA));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存输出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.运算设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.恢复默认ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.线性方程组ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gauss消去法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gauss列主元消去法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gauss全主元消去法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.扩展应用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.列主元求逆矩阵ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.列主元求行列式ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.矩阵的三角分解ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.lU分解法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.平方根法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.改进的平方根法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.追赶法解三对角ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.列主元三角分解法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.雅可比迭代法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.高斯赛德尔迭代法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.逐次超松驰迭代法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.迭代法的收敛性ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.正定矩阵判断ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.向量范数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矩阵范数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.严格对角占优矩阵判断ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.矩阵ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.幂法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.原点平移法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反幂法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.古典雅可比法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.雅可比过关法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.矩阵的应用ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.列主元求逆矩阵ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.列主元求行列式ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.矩阵的三角分解ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.插值法与最小二乘曲线拟合ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.线性插值ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.抛物线插值ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.分段线性插值ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.分段抛物线插值ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.拉格朗日插值多项式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.牛顿插值多项式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.等距节点插值多项式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.牛顿前插公式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.牛顿后插公式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.埃尔米特插值ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.三次样条插值ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.用节点处一阶导数表示的样条函数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.给定两端点处的一阶导数值ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.给定两端点处的二阶导数值ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.用节点处二阶导数表示的样条函数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.给定两端点处的一阶导数值ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.给定两端点处的二阶导数值ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.最小二乘曲线拟合ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.其它计算方法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.非线性方程ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数值微积分ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.牛顿柯特斯NewtonCotes公式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复化求积公式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.高斯求积公式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.常微分方程ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.欧拉Euler方法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.龙格库塔RungeKutta方法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.线性多步方法ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.绘制一般函数图形ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.绘制一般函数图形多个ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.注册ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.帮助文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.timerAD_Synch = new System.Windows.Forms.Timer(this.components);
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.timerShowAD = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.设置SToolStripMenuItem,
            this.线性方程组ToolStripMenuItem,
            this.矩阵ToolStripMenuItem,
            this.插值法与最小二乘曲线拟合ToolStripMenuItem,
            this.其它计算方法ToolStripMenuItem,
            this.帮助ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(983, 28);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.打开ToolStripMenuItem,
            this.保存ToolStripMenuItem,
            this.保存输出ToolStripMenuItem,
            this.退出ToolStripMenuItem});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new System.Drawing.Size(69, 24);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 
            // 打开ToolStripMenuItem
            // 
            this.打开ToolStripMenuItem.Name = "打开ToolStripMenuItem";
            this.打开ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.打开ToolStripMenuItem.Text = "打开";
            this.打开ToolStripMenuItem.Click += new System.EventHandler(this.打开ToolStripMenuItem_Click);
            // 
            // 保存ToolStripMenuItem
            // 
            this.保存ToolStripMenuItem.Name = "保存ToolStripMenuItem";
            this.保存ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.保存ToolStripMenuItem.Text = "保存输入";
            this.保存ToolStripMenuItem.Click += new System.EventHandler(this.保存输入ToolStripMenuItem_Click);
            // 
            // 保存输出ToolStripMenuItem
            // 
            this.保存输出ToolStripMenuItem.Name = "保存输出ToolStripMenuItem";
            this.保存输出ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.保存输出ToolStripMenuItem.Text = "保存输出";
            this.保存输出ToolStripMenuItem.Click += new System.EventHandler(this.保存输出ToolStripMenuItem_Click);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 设置SToolStripMenuItem
            // 
            this.设置SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.运算设置ToolStripMenuItem,
            this.恢复默认ToolStripMenuItem});
            this.设置SToolStripMenuItem.Name = "设置SToolStripMenuItem";
            this.设置SToolStripMenuItem.Size = new System.Drawing.Size(70, 24);
            this.设置SToolStripMenuItem.Text = "设置(&S)";
            // 
            // 运算设置ToolStripMenuItem
            // 
            this.运算设置ToolStripMenuItem.Name = "运算设置ToolStripMenuItem";
            this.运算设置ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.运算设置ToolStripMenuItem.Text = "计算设置";
            this.运算设置ToolStripMenuItem.Click += new System.EventHandler(this.运算设置ToolStripMenuItem_Click);
            // 
            // 恢复默认ToolStripMenuItem
            // 
            this.恢复默认ToolStripMenuItem.Name = "恢复默认ToolStripMenuItem";
            this.恢复默认ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.恢复默认ToolStripMenuItem.Text = "恢复默认";
            this.恢复默认ToolStripMenuItem.Click += new System.EventHandler(this.恢复默认ToolStripMenuItem_Click);
            // 
            // 线性方程组ToolStripMenuItem
            // 
            this.线性方程组ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gauss消去法ToolStripMenuItem,
            this.gauss列主元消去法ToolStripMenuItem,
            this.gauss全主元消去法ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.扩展应用ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.lU分解法ToolStripMenuItem,
            this.平方根法ToolStripMenuItem,
            this.改进的平方根法ToolStripMenuItem,
            this.追赶法解三对角ToolStripMenuItem,
            this.列主元三角分解法ToolStripMenuItem,
            this.toolStripMenuItem3,
            this.雅可比迭代法ToolStripMenuItem,
            this.高斯赛德尔迭代法ToolStripMenuItem,
            this.逐次超松驰迭代法ToolStripMenuItem,
            this.toolStripMenuItem4,
            this.迭代法的收敛性ToolStripMenuItem});
            this.线性方程组ToolStripMenuItem.Name = "线性方程组ToolStripMenuItem";
            this.线性方程组ToolStripMenuItem.Size = new System.Drawing.Size(117, 24);
            this.线性方程组ToolStripMenuItem.Text = "线性方程组(&U)";
            this.线性方程组ToolStripMenuItem.DropDownOpening += new System.EventHandler(this.线性方程组ToolStripMenuItem_DropDownOpening);
            // 
            // gauss消去法ToolStripMenuItem
            // 
            this.gauss消去法ToolStripMenuItem.Name = "gauss消去法ToolStripMenuItem";
            this.gauss消去法ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.gauss消去法ToolStripMenuItem.Text = "Gauss消去法";
            this.gauss消去法ToolStripMenuItem.Click += new System.EventHandler(this.gauss消去法ToolStripMenuItem_Click);
            // 
            // gauss列主元消去法ToolStripMenuItem
            // 
            this.gauss列主元消去法ToolStripMenuItem.Name = "gauss列主元消去法ToolStripMenuItem";
            this.gauss列主元消去法ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.gauss列主元消去法ToolStripMenuItem.Text = "Gauss列主元消去法";
            this.gauss列主元消去法ToolStripMenuItem.Click += new System.EventHandler(this.gauss列主元消去法ToolStripMenuItem_Click);
            // 
            // gauss全主元消去法ToolStripMenuItem
            // 
            this.gauss全主元消去法ToolStripMenuItem.Name = "gauss全主元消去法ToolStripMenuItem";
            this.gauss全主元消去法ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.gauss全主元消去法ToolStripMenuItem.Text = "Gauss全主元消去法";
            this.gauss全主元消去法ToolStripMenuItem.Click += new System.EventHandler(this.gauss全主元消去法ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(207, 6);
            // 
            // 扩展应用ToolStripMenuItem
            // 
            this.扩展应用ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.列主元求逆矩阵ToolStripMenuItem2,
            this.列主元求行列式ToolStripMenuItem2,
            this.矩阵的三角分解ToolStripMenuItem2});
            this.扩展应用ToolStripMenuItem.Name = "扩展应用ToolStripMenuItem";
            this.扩展应用ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.扩展应用ToolStripMenuItem.Text = "扩展应用";
            // 
            // 列主元求逆矩阵ToolStripMenuItem2
            // 
            this.列主元求逆矩阵ToolStripMenuItem2.Name = "列主元求逆矩阵ToolStripMenuItem2";
            this.列主元求逆矩阵ToolStripMenuItem2.Size = new System.Drawing.Size(183, 24);
            this.列主元求逆矩阵ToolStripMenuItem2.Text = "列主元求逆矩阵";
            this.列主元求逆矩阵ToolStripMenuItem2.Click += new System.EventHandler(this.列主元求逆矩阵ToolStripMenuItem_Click);
            // 
            // 列主元求行列式ToolStripMenuItem2
            // 
            this.列主元求行列式ToolStripMenuItem2.Name = "列主元求行列式ToolStripMenuItem2";
            this.列主元求行列式ToolStripMenuItem2.Size = new System.Drawing.Size(183, 24);
            this.列主元求行列式ToolStripMenuItem2.Text = "列主元求行列式";
            this.列主元求行列式ToolStripMenuItem2.Click += new System.EventHandler(this.列主元求行列式ToolStripMenuItem_Click);
            // 
            // 矩阵的三角分解ToolStripMenuItem2
            // 
            this.矩阵的三角分解ToolStripMenuItem2.Name = "矩阵的三角分解ToolStripMenuItem2";
            this.矩阵的三角分解ToolStripMenuItem2.Size = new System.Drawing.Size(183, 24);
            this.矩阵的三角分解ToolStripMenuItem2.Text = "矩阵的三角分解";
            this.矩阵的三角分解ToolStripMenuItem2.Click += new System.EventHandler(this.矩阵的三角分解ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(207, 6);
            // 
            // lU分解法ToolStripMenuItem
            // 
            this.lU分解法ToolStripMenuItem.Name = "lU分解法ToolStripMenuItem";
            this.lU分解法ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.lU分解法ToolStripMenuItem.Text = "LU分解法";
            this.lU分解法ToolStripMenuItem.Click += new System.EventHandler(this.lU分解法ToolStripMenuItem_Click);
            // 
            // 平方根法ToolStripMenuItem
            // 
            this.平方根法ToolStripMenuItem.Name = "平方根法ToolStripMenuItem";
            this.平方根法ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.平方根法ToolStripMenuItem.Text = "平方根法";
            this.平方根法ToolStripMenuItem.Click += new System.EventHandler(this.平方根法ToolStripMenuItem_Click);
            // 
            // 改进的平方根法ToolStripMenuItem
            // 
            this.改进的平方根法ToolStripMenuItem.Name = "改进的平方根法ToolStripMenuItem";
            this.改进的平方根法ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.改进的平方根法ToolStripMenuItem.Text = "改进的平方根法";
            this.改进的平方根法ToolStripMenuItem.Click += new System.EventHandler(this.改进的平方根法ToolStripMenuItem_Click);
            // 
            // 追赶法解三对角ToolStripMenuItem
            // 
            this.追赶法解三对角ToolStripMenuItem.Name = "追赶法解三对角ToolStripMenuItem";
            this.追赶法解三对角ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.追赶法解三对角ToolStripMenuItem.Text = "追赶法(解三对角)";
            this.追赶法解三对角ToolStripMenuItem.Click += new System.EventHandler(this.追赶法解三对角ToolStripMenuItem_Click);
            // 
            // 列主元三角分解法ToolStripMenuItem
            // 
            this.列主元三角分解法ToolStripMenuItem.Name = "列主元三角分解法ToolStripMenuItem";
            this.列主元三角分解法ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.列主元三角分解法ToolStripMenuItem.Text = "列主元三角分解法";
            this.列主元三角分解法ToolStripMenuItem.Click += new System.EventHandler(this.列主元三角分解法ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(207, 6);
            // 
            // 雅可比迭代法ToolStripMenuItem
            // 
            this.雅可比迭代法ToolStripMenuItem.Name = "雅可比迭代法ToolStripMenuItem";
            this.雅可比迭代法ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.雅可比迭代法ToolStripMenuItem.Text = "雅可比迭代法";
            this.雅可比迭代法ToolStripMenuItem.Click += new System.EventHandler(this.雅可比迭代法ToolStripMenuItem_Click);
            // 
            // 高斯赛德尔迭代法ToolStripMenuItem
            // 
            this.高斯赛德尔迭代法ToolStripMenuItem.Name = "高斯赛德尔迭代法ToolStripMenuItem";
            this.高斯赛德尔迭代法ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.高斯赛德尔迭代法ToolStripMenuItem.Text = "高斯-赛德尔迭代法";
            this.高斯赛德尔迭代法ToolStripMenuItem.Click += new System.EventHandler(this.高斯赛德尔迭代法ToolStripMenuItem_Click);
            // 
            // 逐次超松驰迭代法ToolStripMenuItem
            // 
            this.逐次超松驰迭代法ToolStripMenuItem.Name = "逐次超松驰迭代法ToolStripMenuItem";
            this.逐次超松驰迭代法ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.逐次超松驰迭代法ToolStripMenuItem.Text = "逐次超松驰迭代法";
            this.逐次超松驰迭代法ToolStripMenuItem.Click += new System.EventHandler(this.逐次超松驰迭代法ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(207, 6);
            // 
            // 迭代法的收敛性ToolStripMenuItem
            // 
            this.迭代法的收敛性ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.正定矩阵判断ToolStripMenuItem,
            this.向量范数ToolStripMenuItem,
            this.矩阵范数ToolStripMenuItem,
            this.严格对角占优矩阵判断ToolStripMenuItem});
            this.迭代法的收敛性ToolStripMenuItem.Name = "迭代法的收敛性ToolStripMenuItem";
            this.迭代法的收敛性ToolStripMenuItem.Size = new System.Drawing.Size(210, 24);
            this.迭代法的收敛性ToolStripMenuItem.Text = "迭代法的收敛性";
            // 
            // 正定矩阵判断ToolStripMenuItem
            // 
            this.正定矩阵判断ToolStripMenuItem.Name = "正定矩阵判断ToolStripMenuItem";
            this.正定矩阵判断ToolStripMenuItem.Size = new System.Drawing.Size(228, 24);
            this.正定矩阵判断ToolStripMenuItem.Text = "正定矩阵判断";
            this.正定矩阵判断ToolStripMenuItem.Click += new System.EventHandler(this.正定矩阵判断ToolStripMenuItem_Click);
            // 
            // 向量范数ToolStripMenuItem
            // 
            this.向量范数ToolStripMenuItem.Name = "向量范数ToolStripMenuItem";
            this.向量范数ToolStripMenuItem.Size = new System.Drawing.Size(228, 24);
            this.向量范数ToolStripMenuItem.Text = "向量范数";
            this.向量范数ToolStripMenuItem.Click += new System.EventHandler(this.向量范数ToolStripMenuItem_Click);
            // 
            // 矩阵范数ToolStripMenuItem
            // 
            this.矩阵范数ToolStripMenuItem.Name = "矩阵范数ToolStripMenuItem";
            this.矩阵范数ToolStripMenuItem.Size = new System.Drawing.Size(228, 24);
            this.矩阵范数ToolStripMenuItem.Text = "矩阵范数";
            this.矩阵范数ToolStripMenuItem.Click += new System.EventHandler(this.矩阵范数ToolStripMenuItem_Click);
            // 
            // 严格对角占优矩阵判断ToolStripMenuItem
            // 
            this.严格对角占优矩阵判断ToolStripMenuItem.Name = "严格对角占优矩阵判断ToolStripMenuItem";
            this.严格对角占优矩阵判断ToolStripMenuItem.Size = new System.Drawing.Size(228, 24);
            this.严格对角占优矩阵判断ToolStripMenuItem.Text = "严格对角占优矩阵判断";
            this.严格对角占优矩阵判断ToolStripMenuItem.Click += new System.EventHandler(this.严格对角占优矩阵判断ToolStripMenuItem_Click);
            // 
            // 矩阵ToolStripMenuItem
            // 
            this.矩阵ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.幂法ToolStripMenuItem,
            this.原点平移法ToolStripMenuItem,
            this.反幂法ToolStripMenuItem,
            this.古典雅可比法ToolStripMenuItem,
            this.雅可比过关法ToolStripMenuItem,
            this.toolStripMenuItem6,
            this.矩阵的应用ToolStripMenuItem});
            this.矩阵ToolStripMenuItem.Name = "矩阵ToolStripMenuItem";
            this.矩阵ToolStripMenuItem.Size = new System.Drawing.Size(211, 24);
            this.矩阵ToolStripMenuItem.Text = "矩阵的特征值及特征向量(&M)";
            this.矩阵ToolStripMenuItem.DropDownOpening += new System.EventHandler(this.矩阵ToolStripMenuItem_DropDownOpening);
            // 
            // 幂法ToolStripMenuItem
            // 
            this.幂法ToolStripMenuItem.Name = "幂法ToolStripMenuItem";
            this.幂法ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.幂法ToolStripMenuItem.Text = "幂法";
            this.幂法ToolStripMenuItem.Click += new System.EventHandler(this.幂法ToolStripMenuItem_Click);
            // 
            // 原点平移法ToolStripMenuItem
            // 
            this.原点平移法ToolStripMenuItem.Name = "原点平移法ToolStripMenuItem";
            this.原点平移法ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.原点平移法ToolStripMenuItem.Text = "原点平移法";
            this.原点平移法ToolStripMenuItem.Click += new System.EventHandler(this.原点平移法ToolStripMenuItem_Click);
            // 
            // 反幂法ToolStripMenuItem
            // 
            this.反幂法ToolStripMenuItem.Name = "反幂法ToolStripMenuItem";
            this.反幂法ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.反幂法ToolStripMenuItem.Text = "反幂法";
            this.反幂法ToolStripMenuItem.Click += new System.EventHandler(this.反幂法ToolStripMenuItem_Click);
            // 
            // 古典雅可比法ToolStripMenuItem
            // 
            this.古典雅可比法ToolStripMenuItem.Name = "古典雅可比法ToolStripMenuItem";
            this.古典雅可比法ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.古典雅可比法ToolStripMenuItem.Text = "雅可比法";
            this.古典雅可比法ToolStripMenuItem.Click += new System.EventHandler(this.古典雅可比法ToolStripMenuItem_Click);
            // 
            // 雅可比过关法ToolStripMenuItem
            // 
            this.雅可比过关法ToolStripMenuItem.Name = "雅可比过关法ToolStripMenuItem";
            this.雅可比过关法ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.雅可比过关法ToolStripMenuItem.Text = "雅可比过关法";
            this.雅可比过关法ToolStripMenuItem.Visible = false;
            this.雅可比过关法ToolStripMenuItem.Click += new System.EventHandler(this.雅可比过关法ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(165, 6);
            // 
            // 矩阵的应用ToolStripMenuItem
            // 
            this.矩阵的应用ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.列主元求逆矩阵ToolStripMenuItem1,
            this.列主元求行列式ToolStripMenuItem1,
            this.矩阵的三角分解ToolStripMenuItem1});
            this.矩阵的应用ToolStripMenuItem.Name = "矩阵的应用ToolStripMenuItem";
            this.矩阵的应用ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.矩阵的应用ToolStripMenuItem.Text = "扩展应用";
            // 
            // 列主元求逆矩阵ToolStripMenuItem1
            // 
            this.列主元求逆矩阵ToolStripMenuItem1.Name = "列主元求逆矩阵ToolStripMenuItem1";
            this.列主元求逆矩阵ToolStripMenuItem1.Size = new System.Drawing.Size(183, 24);
            this.列主元求逆矩阵ToolStripMenuItem1.Text = "列主元求逆矩阵";
            this.列主元求逆矩阵ToolStripMenuItem1.Click += new System.EventHandler(this.列主元求逆矩阵ToolStripMenuItem_Click);
            // 
            // 列主元求行列式ToolStripMenuItem1
            // 
            this.列主元求行列式ToolStripMenuItem1.Name = "列主元求行列式ToolStripMenuItem1";
            this.列主元求行列式ToolStripMenuItem1.Size = new System.Drawing.Size(183, 24);
            this.列主元求行列式ToolStripMenuItem1.Text = "列主元求行列式";
            this.列主元求行列式ToolStripMenuItem1.Click += new System.EventHandler(this.列主元求行列式ToolStripMenuItem_Click);
            // 
            // 矩阵的三角分解ToolStripMenuItem1
            // 
            this.矩阵的三角分解ToolStripMenuItem1.Name = "矩阵的三角分解ToolStripMenuItem1";
            this.矩阵的三角分解ToolStripMenuItem1.Size = new System.Drawing.Size(183, 24);
            this.矩阵的三角分解ToolStripMenuItem1.Text = "矩阵的三角分解";
            this.矩阵的三角分解ToolStripMenuItem1.Click += new System.EventHandler(this.矩阵的三角分解ToolStripMenuItem_Click);
            // 
            // 插值法与最小二乘曲线拟合ToolStripMenuItem
            // 
            this.插值法与最小二乘曲线拟合ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.线性插值ToolStripMenuItem,
            this.抛物线插值ToolStripMenuItem,
            this.分段线性插值ToolStripMenuItem,
            this.分段抛物线插值ToolStripMenuItem,
            this.拉格朗日插值多项式ToolStripMenuItem,
            this.牛顿插值多项式ToolStripMenuItem,
            this.等距节点插值多项式ToolStripMenuItem,
            this.埃尔米特插值ToolStripMenuItem,
            this.三次样条插值ToolStripMenuItem,
            this.最小二乘曲线拟合ToolStripMenuItem});
            this.插值法与最小二乘曲线拟合ToolStripMenuItem.Name = "插值法与最小二乘曲线拟合ToolStripMenuItem";
            this.插值法与最小二乘曲线拟合ToolStripMenuItem.Size = new System.Drawing.Size(221, 24);
            this.插值法与最小二乘曲线拟合ToolStripMenuItem.Text = "插值法与最小二乘曲线拟合(&C)";
            this.插值法与最小二乘曲线拟合ToolStripMenuItem.DropDownOpening += new System.EventHandler(this.插值法与最小二乘曲线拟合ToolStripMenuItem_DropDownOpening);
            // 
            // 线性插值ToolStripMenuItem
            // 
            this.线性插值ToolStripMenuItem.Name = "线性插值ToolStripMenuItem";
            this.线性插值ToolStripMenuItem.Size = new System.Drawing.Size(213, 24);
            this.线性插值ToolStripMenuItem.Text = "线性插值";
            this.线性插值ToolStripMenuItem.Click += new System.EventHandler(this.线性插值ToolStripMenuItem_Click);
            // 
            // 抛物线插值ToolStripMenuItem
            // 
            this.抛物线插值ToolStripMenuItem.Name = "抛物线插值ToolStripMenuItem";
            this.抛物线插值ToolStripMenuItem.Size = new System.Drawing.Size(213, 24);
            this.抛物线插值ToolStripMenuItem.Text = "抛物线插值";
            this.抛物线插值ToolStripMenuItem.Click += new System.EventHandler(this.抛物线插值ToolStripMenuItem_Click);
            // 
            // 分段线性插值ToolStripMenuItem
            // 
            this.分段线性插值ToolStripMenuItem.Name = "分段线性插值ToolStripMenuItem";
            this.分段线性插值ToolStripMenuItem.Size = new System.Drawing.Size(213, 24);
            this.分段线性插值ToolStripMenuItem.Text = "分段线性插值";
            this.分段线性插值ToolStripMenuItem.Click += new System.EventHandler(this.分段线性插值ToolStripMenuItem_Click);
            // 
            // 分段抛物线插值ToolStripMenuItem
            // 
            this.分段抛物线插值ToolStripMenuItem.Name = "分段抛物线插值ToolStripMenuItem";
            this.分段抛物线插值ToolStripMenuItem.Size = new System.Drawing.Size(213, 24);
            this.分段抛物线插值ToolStripMenuItem.Text = "分段抛物线插值";
            this.分段抛物线插值ToolStripMenuItem.Click += new System.EventHandler(this.分段抛物线插值ToolStripMenuItem_Click);
            // 
            // 拉格朗日插值多项式ToolStripMenuItem
            // 
            this.拉格朗日插值多项式ToolStripMenuItem.Name = "拉格朗日插值多项式ToolStripMenuItem";
            this.拉格朗日插值多项式ToolStripMenuItem.Size = new System.Drawing.Size(213, 24);
            this.拉格朗日插值多项式ToolStripMenuItem.Text = "拉格朗日插值多项式";
            this.拉格朗日插值多项式ToolStripMenuItem.Click += new System.EventHandler(this.拉格朗日插值多项式ToolStripMenuItem_Click);
            // 
            // 牛顿插值多项式ToolStripMenuItem
            // 
            this.牛顿插值多项式ToolStripMenuItem.Name = "牛顿插值多项式ToolStripMenuItem";
            this.牛顿插值多项式ToolStripMenuItem.Size = new System.Drawing.Size(213, 24);
            this.牛顿插值多项式ToolStripMenuItem.Text = "牛顿插值多项式";
            this.牛顿插值多项式ToolStripMenuItem.Click += new System.EventHandler(this.牛顿插值多项式ToolStripMenuItem_Click);
            // 
            // 等距节点插值多项式ToolStripMenuItem
            // 
            this.等距节点插值多项式ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.牛顿前插公式ToolStripMenuItem,
            this.牛顿后插公式ToolStripMenuItem});
            this.等距节点插值多项式ToolStripMenuItem.Name = "等距节点插值多项式ToolStripMenuItem";
            this.等距节点插值多项式ToolStripMenuItem.Size = new System.Drawing.Size(213, 24);
            this.等距节点插值多项式ToolStripMenuItem.Text = "等距节点插值多项式";
            // 
            // 牛顿前插公式ToolStripMenuItem
            // 
            this.牛顿前插公式ToolStripMenuItem.Name = "牛顿前插公式ToolStripMenuItem";
            this.牛顿前插公式ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.牛顿前插公式ToolStripMenuItem.Text = "牛顿前插公式";
            this.牛顿前插公式ToolStripMenuItem.Click += new System.EventHandler(this.牛顿前插公式ToolStripMenuItem_Click);
            // 
            // 牛顿后插公式ToolStripMenuItem
            // 
            this.牛顿后插公式ToolStripMenuItem.Name = "牛顿后插公式ToolStripMenuItem";
            this.牛顿后插公式ToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.牛顿后插公式ToolStripMenuItem.Text = "牛顿后插公式";
            this.牛顿后插公式ToolStripMenuItem.Click += new System.EventHandler(this.牛顿后插公式ToolStripMenuItem_Click);
            // 
            // 埃尔米特插值ToolStripMenuItem
            // 
            this.埃尔米特插值ToolStripMenuItem.Name = "埃尔米特插值ToolStripMenuItem";
            this.埃尔米特插值ToolStripMenuItem.Size = new System.Drawing.Size(213, 24);
            this.埃尔米特插值ToolStripMenuItem.Text = "埃尔米特插值";
            this.埃尔米特插值ToolStripMenuItem.Click += new System.EventHandler(this.埃尔米特插值ToolStripMenuItem_Click);
            // 
            // 三次样条插值ToolStripMenuItem
            // 
            this.三次样条插值ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.用节点处一阶导数表示的样条函数ToolStripMenuItem,
            this.用节点处二阶导数表示的样条函数ToolStripMenuItem});
            this.三次样条插值ToolStripMenuItem.Name = "三次样条插值ToolStripMenuItem";
            this.三次样条插值ToolStripMenuItem.Size = new System.Drawing.Size(213, 24);
            this.三次样条插值ToolStripMenuItem.Text = "三次样条插值";
            // 
            // 用节点处一阶导数表示的样条函数ToolStripMenuItem
            // 
            this.用节点处一阶导数表示的样条函数ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.给定两端点处的一阶导数值ToolStripMenuItem,
            this.给定两端点处的二阶导数值ToolStripMenuItem});
            this.用节点处一阶导数表示的样条函数ToolStripMenuItem.Name = "用节点处一阶导数表示的样条函数ToolStripMenuItem";
            this.用节点处一阶导数表示的样条函数ToolStripMenuItem.Size = new System.Drawing.Size(303, 24);
            this.用节点处一阶导数表示的样条函数ToolStripMenuItem.Text = "用节点处一阶导数表示的样条函数";
            // 
            // 给定两端点处的一阶导数值ToolStripMenuItem
            // 
            this.给定两端点处的一阶导数值ToolStripMenuItem.Name = "给定两端点处的一阶导数值ToolStripMenuItem";
            this.给定两端点处的一阶导数值ToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
            this.给定两端点处的一阶导数值ToolStripMenuItem.Text = "给定两端点处的一阶导数值";
            this.给定两端点处的一阶导数值ToolStripMenuItem.Click += new System.EventHandler(this.给定两端点处的一阶导数值ToolStripMenuItem_Click);
            // 
            // 给定两端点处的二阶导数值ToolStripMenuItem
            // 
            this.给定两端点处的二阶导数值ToolStripMenuItem.Name = "给定两端点处的二阶导数值ToolStripMenuItem";
            this.给定两端点处的二阶导数值ToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
            this.给定两端点处的二阶导数值ToolStripMenuItem.Text = "给定两端点处的二阶导数值";
            this.给定两端点处的二阶导数值ToolStripMenuItem.Click += new System.EventHandler(this.给定两端点处的二阶导数值ToolStripMenuItem_Click);
            // 
            // 用节点处二阶导数表示的样条函数ToolStripMenuItem
            // 
            this.用节点处二阶导数表示的样条函数ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.给定两端点处的一阶导数值ToolStripMenuItem1,
            this.给定两端点处的二阶导数值ToolStripMenuItem1});
            this.用节点处二阶导数表示的样条函数ToolStripMenuItem.Name = "用节点处二阶导数表示的样条函数ToolStripMenuItem";
            this.用节点处二阶导数表示的样条函数ToolStripMenuItem.Size = new System.Drawing.Size(303, 24);
            this.用节点处二阶导数表示的样条函数ToolStripMenuItem.Text = "用节点处二阶导数表示的样条函数";
            // 
            // 给定两端点处的一阶导数值ToolStripMenuItem1
            // 
            this.给定两端点处的一阶导数值ToolStripMenuItem1.Name = "给定两端点处的一阶导数值ToolStripMenuItem1";
            this.给定两端点处的一阶导数值ToolStripMenuItem1.Size = new System.Drawing.Size(258, 24);
            this.给定两端点处的一阶导数值ToolStripMenuItem1.Text = "给定两端点处的一阶导数值";
            this.给定两端点处的一阶导数值ToolStripMenuItem1.Click += new System.EventHandler(this.给定两端点处的一阶导数值ToolStripMenuItem1_Click);
            // 
            // 给定两端点处的二阶导数值ToolStripMenuItem1
            // 
            this.给定两端点处的二阶导数值ToolStripMenuItem1.Name = "给定两端点处的二阶导数值ToolStripMenuItem1";
            this.给定两端点处的二阶导数值ToolStripMenuItem1.Size = new System.Drawing.Size(258, 24);
            this.给定两端点处的二阶导数值ToolStripMenuItem1.Text = "给定两端点处的二阶导数值";
            this.给定两端点处的二阶导数值ToolStripMenuItem1.Click += new System.EventHandler(this.给定两端点处的二阶导数值ToolStripMenuItem1_Click);
            // 
            // 最小二乘曲线拟合ToolStripMenuItem
            // 
            this.最小二乘曲线拟合ToolStripMenuItem.Name = "最小二乘曲线拟合ToolStripMenuItem";
            this.最小二乘曲线拟合ToolStripMenuItem.Size = new System.Drawing.Size(213, 24);
            this.最小二乘曲线拟合ToolStripMenuItem.Text = "最小二乘曲线拟合";
            this.最小二乘曲线拟合ToolStripMenuItem.Click += new System.EventHandler(this.最小二乘曲线拟合ToolStripMenuItem_Click);
            // 
            // 其它计算方法ToolStripMenuItem
            // 
            this.其它计算方法ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.非线性方程ToolStripMenuItem,
            this.数值微积分ToolStripMenuItem,
            this.常微分方程ToolStripMenuItem,
            this.toolStripMenuItem7,
            this.绘制一般函数图形ToolStripMenuItem,
            this.绘制一般函数图形多个ToolStripMenuItem});
            this.其它计算方法ToolStripMenuItem.Name = "其它计算方法ToolStripMenuItem";
            this.其它计算方法ToolStripMenuItem.Size = new System.Drawing.Size(111, 24);
            this.其它计算方法ToolStripMenuItem.Text = "其它计算分析";
            // 
            // 非线性方程ToolStripMenuItem
            // 
            this.非线性方程ToolStripMenuItem.Name = "非线性方程ToolStripMenuItem";
            this.非线性方程ToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
            this.非线性方程ToolStripMenuItem.Text = "非线性方程的数值解法";
            this.非线性方程ToolStripMenuItem.Click += new System.EventHandler(this.非线性方程ToolStripMenuItem_Click);
            // 
            // 数值微积分ToolStripMenuItem
            // 
            this.数值微积分ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.牛顿柯特斯NewtonCotes公式ToolStripMenuItem,
            this.复化求积公式ToolStripMenuItem,
            this.高斯求积公式ToolStripMenuItem});
            this.数值微积分ToolStripMenuItem.Name = "数值微积分ToolStripMenuItem";
            this.数值微积分ToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
            this.数值微积分ToolStripMenuItem.Text = "数值微积分";
            // 
            // 牛顿柯特斯NewtonCotes公式ToolStripMenuItem
            // 
            this.牛顿柯特斯NewtonCotes公式ToolStripMenuItem.Name = "牛顿柯特斯NewtonCotes公式ToolStripMenuItem";
            this.牛顿柯特斯NewtonCotes公式ToolStripMenuItem.Size = new System.Drawing.Size(325, 24);
            this.牛顿柯特斯NewtonCotes公式ToolStripMenuItem.Text = "牛顿-柯特斯（Newton-Cotes）公式";
            this.牛顿柯特斯NewtonCotes公式ToolStripMenuItem.Click += new System.EventHandler(this.牛顿柯特斯NewtonCotes公式ToolStripMenuItem_Click);
            // 
            // 复化求积公式ToolStripMenuItem
            // 
            this.复化求积公式ToolStripMenuItem.Name = "复化求积公式ToolStripMenuItem";
            this.复化求积公式ToolStripMenuItem.Size = new System.Drawing.Size(325, 24);
            this.复化求积公式ToolStripMenuItem.Text = "复化求积公式";
            this.复化求积公式ToolStripMenuItem.Click += new System.EventHandler(this.复化求积公式ToolStripMenuItem_Click);
            // 
            // 高斯求积公式ToolStripMenuItem
            // 
            this.高斯求积公式ToolStripMenuItem.Name = "高斯求积公式ToolStripMenuItem";
            this.高斯求积公式ToolStripMenuItem.Size = new System.Drawing.Size(325, 24);
            this.高斯求积公式ToolStripMenuItem.Text = "高斯求积公式";
            this.高斯求积公式ToolStripMenuItem.Click += new System.EventHandler(this.高斯求积公式ToolStripMenuItem_Click);
            // 
            // 常微分方程ToolStripMenuItem
            // 
            this.常微分方程ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.欧拉Euler方法ToolStripMenuItem,
            this.龙格库塔RungeKutta方法ToolStripMenuItem,
            this.线性多步方法ToolStripMenuItem});
            this.常微分方程ToolStripMenuItem.Name = "常微分方程ToolStripMenuItem";
            this.常微分方程ToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
            this.常微分方程ToolStripMenuItem.Text = "常微分方程的数值解法";
            // 
            // 欧拉Euler方法ToolStripMenuItem
            // 
            this.欧拉Euler方法ToolStripMenuItem.Name = "欧拉Euler方法ToolStripMenuItem";
            this.欧拉Euler方法ToolStripMenuItem.Size = new System.Drawing.Size(270, 24);
            this.欧拉Euler方法ToolStripMenuItem.Text = "欧拉(Euler)方法";
            this.欧拉Euler方法ToolStripMenuItem.Click += new System.EventHandler(this.欧拉Euler方法ToolStripMenuItem_Click);
            // 
            // 龙格库塔RungeKutta方法ToolStripMenuItem
            // 
            this.龙格库塔RungeKutta方法ToolStripMenuItem.Name = "龙格库塔RungeKutta方法ToolStripMenuItem";
            this.龙格库塔RungeKutta方法ToolStripMenuItem.Size = new System.Drawing.Size(270, 24);
            this.龙格库塔RungeKutta方法ToolStripMenuItem.Text = "龙格库塔(Runge-Kutta)方法";
            this.龙格库塔RungeKutta方法ToolStripMenuItem.Click += new System.EventHandler(this.龙格库塔RungeKutta方法ToolStripMenuItem_Click);
            // 
            // 线性多步方法ToolStripMenuItem
            // 
            this.线性多步方法ToolStripMenuItem.Name = "线性多步方法ToolStripMenuItem";
            this.线性多步方法ToolStripMenuItem.Size = new System.Drawing.Size(270, 24);
            this.线性多步方法ToolStripMenuItem.Text = "线性多步方法";
            this.线性多步方法ToolStripMenuItem.Click += new System.EventHandler(this.线性多步方法ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(255, 6);
            // 
            // 绘制一般函数图形ToolStripMenuItem
            // 
            this.绘制一般函数图形ToolStripMenuItem.Name = "绘制一般函数图形ToolStripMenuItem";
            this.绘制一般函数图形ToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
            this.绘制一般函数图形ToolStripMenuItem.Text = "绘制一般函数图形";
            this.绘制一般函数图形ToolStripMenuItem.Click += new System.EventHandler(this.绘制一般函数图形ToolStripMenuItem_Click);
            // 
            // 绘制一般函数图形多个ToolStripMenuItem
            // 
            this.绘制一般函数图形多个ToolStripMenuItem.Name = "绘制一般函数图形多个ToolStripMenuItem";
            this.绘制一般函数图形多个ToolStripMenuItem.Size = new System.Drawing.Size(258, 24);
            this.绘制一般函数图形多个ToolStripMenuItem.Text = "绘制一般函数图形（多个）";
            this.绘制一般函数图形多个ToolStripMenuItem.Click += new System.EventHandler(this.绘制一般函数图形多个ToolStripMenuItem_Click);
            // 
            // 帮助ToolStripMenuItem
            // 
            this.帮助ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.注册ToolStripMenuItem,
            this.toolStripMenuItem5,
            this.帮助文件ToolStripMenuItem,
            this.关于ToolStripMenuItem});
            this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
            this.帮助ToolStripMenuItem.Size = new System.Drawing.Size(51, 24);
            this.帮助ToolStripMenuItem.Text = "帮助";
            // 
            // 注册ToolStripMenuItem
            // 
            this.注册ToolStripMenuItem.Name = "注册ToolStripMenuItem";
            this.注册ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.注册ToolStripMenuItem.Text = "注册";
            this.注册ToolStripMenuItem.Click += new System.EventHandler(this.注册ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(135, 6);
            // 
            // 帮助文件ToolStripMenuItem
            // 
            this.帮助文件ToolStripMenuItem.Name = "帮助文件ToolStripMenuItem";
            this.帮助文件ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.帮助文件ToolStripMenuItem.Text = "帮助文件";
            this.帮助文件ToolStripMenuItem.Click += new System.EventHandler(this.帮助文件ToolStripMenuItem_Click);
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Size = new System.Drawing.Size(138, 24);
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 446);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 13, 0);
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(983, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(0, 0);
            this.txtInput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtInput.Multiline = true;
            this.txtInput.Name = "txtInput";
            this.txtInput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtInput.Size = new System.Drawing.Size(145, 95);
            this.txtInput.TabIndex = 2;
            this.txtInput.WordWrap = false;
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(0, 0);
            this.txtOutput.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOutput.Size = new System.Drawing.Size(84, 105);
            this.txtOutput.TabIndex = 3;
            this.txtOutput.WordWrap = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Location = new System.Drawing.Point(0, 30);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtInput);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtOutput);
            this.splitContainer1.Size = new System.Drawing.Size(629, 142);
            this.splitContainer1.SplitterDistance = 225;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 4;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // timerAD_Synch
            // 
            this.timerAD_Synch.Interval = 15000;
            this.timerAD_Synch.Tick += new System.EventHandler(this.timerAD_Synch_Tick);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(885, 367);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(70, 55);
            this.webBrowser1.TabIndex = 5;
            this.webBrowser1.Visible = false;
            // 
            // timerShowAD
            // 
            this.timerShowAD.Enabled = true;
            this.timerShowAD.Interval = 15000;
            this.timerShowAD.Tick += new System.EventHandler(this.timerShowAD_Tick);
            // 
            // FrmNA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(983, 468);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "FrmNA";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmDemo";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmNA_FormClosed);
            this.Resize += new System.EventHandler(this.FrmNA_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 文件FToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem 打开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 保存ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置SToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 运算设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 恢复默认ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 线性方程组ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 矩阵ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 插值法与最小二乘曲线拟合ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gauss消去法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gauss列主元消去法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gauss全主元消去法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem lU分解法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 平方根法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 改进的平方根法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 追赶法解三对角ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 列主元三角分解法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 雅可比迭代法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 高斯赛德尔迭代法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 逐次超松驰迭代法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 迭代法的收敛性ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 正定矩阵判断ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 向量范数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 矩阵范数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 严格对角占优矩阵判断ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 幂法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 原点平移法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反幂法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 古典雅可比法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 雅可比过关法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 线性插值ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 抛物线插值ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 分段线性插值ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 分段抛物线插值ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 拉格朗日插值多项式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 牛顿插值多项式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 等距节点插值多项式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 牛顿前插公式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 牛顿后插公式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 埃尔米特插值ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 三次样条插值ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 最小二乘曲线拟合ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 用节点处一阶导数表示的样条函数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 给定两端点处的一阶导数值ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 给定两端点处的二阶导数值ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 用节点处二阶导数表示的样条函数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 给定两端点处的一阶导数值ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 给定两端点处的二阶导数值ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 其它计算方法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 非线性方程ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 数值微积分ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 牛顿柯特斯NewtonCotes公式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 复化求积公式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 高斯求积公式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 常微分方程ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 欧拉Euler方法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 龙格库塔RungeKutta方法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 线性多步方法ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem 矩阵的应用ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 列主元求逆矩阵ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 列主元求行列式ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 矩阵的三角分解ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 扩展应用ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 列主元求逆矩阵ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 列主元求行列式ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 矩阵的三角分解ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 保存输出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 注册ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem 绘制一般函数图形ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 绘制一般函数图形多个ToolStripMenuItem;
        private System.Windows.Forms.Timer timerAD_Synch;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Timer timerShowAD;
    }
}
