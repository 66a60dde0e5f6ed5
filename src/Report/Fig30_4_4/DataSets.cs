namespace WindAnalysis.Report.Fig30_4_4
{
}
