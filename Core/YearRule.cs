/*
 * Rule that compares an MP3 file's year tag with an integer using =, < or >; the year is stored as
 * text and parsed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Core;
using Core.Services.MP3;
using Interfaces;

sealed class YearRule : MP3RuleType, IRuleType
{
    public YearRule()
        : base( new Guid( "00000000-0000-0000-0000-000000000001" ), "Year", "Compares a numeric MP3 tag value." )
    {
        _operators.Add( "=" );
        _operators.Add( "<" );
        _operators.Add( ">" );
    }

    public ICollection<string> GetPossibleValues( string name )
    {
        return null;
    }

    public ValueTypes GetValueType( string name )
    {
        return ValueTypes.Integer;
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
        if ( !info.HasTag )
        {
            return false;
        }

        int expected, year;
        // Either side failing to parse, such as an empty tag or one holding extra text beside the
        // number, makes the rule not match.
        if ( !int.TryParse( rule.Value, out expected ) || !int.TryParse( info.Year, out year ) )
        {
            return false;
        }

        // E.g. a tag of 1995 with the value 1990 matches '>' but not '=' or '<'; unknown operators
        // give false.
        switch ( rule.Predicate )
        {
            case "=":
                return year == expected;
            case "<":
                return year < expected;
            case ">":
                return year > expected;
        }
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
        int year;
        // Both bounds are inclusive: 1600 and 2200 pass, 1599 fails; IsMatching itself applies no
        // such range.
        if ( int.TryParse( value, out year ) && year >= 1600 && year <= 2200 )
        {
            return true;
        }

        error = "The year must be a number between 1600 and 2200.";
        return false;
    }
}
