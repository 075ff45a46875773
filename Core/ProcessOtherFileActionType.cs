/*
 * Action type that creates, stores and reloads actions naming another file to process, and
 * supplies their editing control. BytesToWrite and Read form a round trip over the next file name
 * alone, and the methods that receive an action act only on a ProcessOtherFileAction.
 */
using System;
using System.Text;
using Interfaces;
using Core.ActionTypes.ProcessOtherFile;

sealed class ProcessOtherFileActionType : IActionType
{
    public ProcessOtherFileActionType()
    {
    }

    #region IActionType Members

    public Guid ID
    {
        // A new Guid is built per call, but its value is constant, so the type compares equal by
        // value every time.
        get { return new Guid( "13F2CC3A-478C-402a-BBE2-814ED63C40B4" ); }
    }

    public byte[] BytesToWrite( IAction action )
    {
        ProcessOtherFileAction poaAction = action as ProcessOtherFileAction;
        // A null action or one of another type yields null instead of bytes.
        if ( poaAction == null )
        {
            return null;
        }
        else
        {
            // Only the next file name is stored, as UTF-8, which reads names stored as ASCII alike.
            // Read must decode it with the same encoding.
            return Encoding.UTF8.GetBytes( poaAction.NextFileToProcess );
        }
    }

    public IAction Read( byte[] data )
    {
        // For instance, the UTF-8 bytes of 'cover.jpg' come back as an action whose
        // NextFileToProcess is 'cover.jpg'.
        ProcessOtherFileAction poaAction = new ProcessOtherFileAction( this );
        poaAction.NextFileToProcess = Encoding.UTF8.GetString( data );

        return poaAction;
    }

    #endregion

    #region IActionType Members

    public string Name
    {
        get { return "Try to process another file"; }
    }

    public string Description
    {
        get { return @"This action will search an extra file which name is composed from the MP3 file name, and will trigger processing for this file."; }
    }

    #endregion

    #region IActionType Members

    public IActionControl GetControl( IAction action )
    {
        ProcessOtherFileAction poaAction = action as ProcessOtherFileAction;
        if ( poaAction != null )
        {
            return new ProcessOtherFileActionControl( poaAction );
        }
        return null;
    }

    #endregion

    #region IActionType Members

    public IAction CreateAction()
    {
        return new ProcessOtherFileAction( this, true );
    }

    #endregion
}
