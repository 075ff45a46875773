using System;
using System.IO;
using Core.Services.MP3;

namespace Core.RuleTypes
{
    /// <summary>
    /// The date of a file that a DateRuleType compares.
    /// </summary>
    public delegate DateTime DateToAnalyze(FileInfo file);

    /// <summary>
    /// The text of a file that a StringComparisonRuleType compares.
    /// </summary>
    public delegate string StringToAnalyze(FileInfo file);

    /// <summary>
    /// The tag field that a TagRule compares.
    /// </summary>
    public delegate string TagToAnalyze(MP3Info info);
}
