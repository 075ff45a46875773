/*
 * Rule that compares an MP3 file's numeric track tag with an integer using =, < or >.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Core;
using Core.Services.MP3;
using Interfaces;

sealed class TrackRule : MP3RuleType, IRuleType
{
    public TrackRule()
        : base( new Guid( "00000000-0000-0000-0000-000000000002" ), "Track number", "Compares a numeric MP3 tag value." )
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

        int expected;
        // A rule value that is not an integer matches nothing instead of throwing.
        if ( !int.TryParse( rule.Value, out expected ) )
        {
            return false;
        }

        int track = info.Track;
        // A track of -1 is excluded before comparing, so even '< 5' does not match it.
        if ( track == -1 )
        {
            return false;
        }

        // E.g. track 3 with '< 5' matches and with '> 5' does not; other operators give false.
        switch ( rule.Predicate )
        {
            case "=":
                return track == expected;
            case "<":
                return track < expected;
            case ">":
                return track > expected;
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
        int track;
        // Beyond the file level, validity only requires the value to parse as an integer, with no
        // range.
        return int.TryParse( value, out track );
    }
}
