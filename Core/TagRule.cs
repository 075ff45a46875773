/*
 * Text rule over one MP3 tag field, chosen by the TagToAnalyze delegate given at construction, so
 * one class serves several fields under different ids and names. IsMatching reads the file's tag
 * and compares the field with the rule's value under one of six operators.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Core;
using Core.RuleTypes;
using Core.Services.MP3;
using Interfaces;

sealed class TagRule : MP3RuleType, IRuleType
{
    /// <summary>
    /// Extracts the compared text from the read MP3Info; when null, every match fails.
    /// </summary>
    private TagToAnalyze tagToAnalyze;

    public TagRule( Guid id, string name, string description, TagToAnalyze tagToAnalyze )
        : base( id, name, description )
    {
        _operators.Add( "=" );
        _operators.Add( "!=" );
        _operators.Add( "contains" );
        _operators.Add( "does not contain" );
        _operators.Add( "starts with" );
        _operators.Add( "ends with" );
        this.tagToAnalyze = tagToAnalyze;
    }

    public ICollection<string> GetPossibleValues( string name )
    {
        return null;
    }

    public ValueTypes GetValueType( string name )
    {
        return ValueTypes.String;
    }

    public bool IsMatching( Rule rule, FileInfo file )
    {
        // A file removed before its rules run has no tag to read, and matches no tag rule.
        if ( !file.Exists )
        {
            return false;
        }

        if ( tagToAnalyze == null )
        {
            return false;
        }

        MP3Info info = new MP3Info( file.FullName );
        info.ReadAll();
        // Untagged files fail every operator, including != and does not contain.
        if ( !info.HasTag )
        {
            return false;
        }

        // Both sides are lowered, so the substring checks below ignore case as well; e.g. 'beat'
        // with contains matches 'The Beatles'.
        string tagValue = tagToAnalyze( info ).ToLower();
        string expected = rule.Value.ToLower();

        switch ( rule.Predicate )
        {
            case "=":
                return string.Compare( expected, tagValue, true ) == 0;
            case "!=":
                return string.Compare( expected, tagValue, true ) != 0;
            case "starts with":
                return tagValue.StartsWith( expected );
            case "ends with":
                return tagValue.EndsWith( expected );
            case "contains":
                return tagValue.Contains( expected );
            case "does not contain":
                return !tagValue.Contains( expected );
        }
        // An operator outside the six listed gives false.
        return false;
    }

    public bool IsValid( string name, string value, MatchLevels level, out string error )
    {
        if ( level != MatchLevels.File )
        {
            error = "This rule can only be used on files.";
            return false;
        }

        error = string.Empty;
        return true;
    }
}
