/*
 * Rule that matches files by whether their MP3 data has a tag, offering the operators = and !=
 * against the single listed value Tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Core;
using Core.Services.MP3;
using Interfaces;

sealed class HasTagRule : MP3RuleType, IRuleType
{
    public HasTagRule()
        : base( new Guid( "00000000-0000-0000-0000-000000000003" ), "Has tag", "Checks whether the MP3 file has a tag." )
    {
        _operators.Add( "=" );
        _operators.Add( "!=" );
    }

    public ICollection<string> GetPossibleValues( string name )
    {
        List<string> values = new List<string>();
        values.Add( "Tag" );
        return values;
    }

    public ValueTypes GetValueType( string name )
    {
        return ValueTypes.List;
    }

    public bool IsMatching( Rule rule, FileInfo file )
    {
        // A file removed before its rules run has no tag to read, and matches no tag rule.
        if ( !file.Exists )
        {
            return false;
        }

        MP3Info info = new MP3Info( file.FullName );
        info.ReadAll();
        // && binds tighter than ||: = matches tagged files, != untagged ones, and any other
        // predicate yields false; the rule's Value is never consulted.
        return info.HasTag && rule.Predicate == "=" || !info.HasTag && rule.Predicate == "!=";
    }

    public bool IsValid( string name, string value, MatchLevels level, out string error )
    {
        // Only file-level rules are accepted, with a fixed error text; any name and value pass.
        if ( level != MatchLevels.File )
        {
            error = "This rule can only be used on files.";
            return false;
        }

        error = string.Empty;
        return true;
    }
}
