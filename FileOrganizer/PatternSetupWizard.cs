/*
 * Runs a six-screen setup wizard over one shared WizardState and turns the answers into a single
 * FilePattern with a fixed name, plus an optional folder watcher. RunSteps first finds an existing
 * pattern by that name, ignoring case. It then steps through the screens, where Yes moves forward,
 * No moves back and any other result leaves the loop. Once the cache policy screen returns Yes,
 * _SavePattern builds the rules and actions, links or creates a watcher, writes all settings and
 * can start a one-off watch straight away.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Common.Entities;
using Common.Entities.Actions;
using Interfaces;

internal sealed class PatternSetupWizard : WizardStepBase
{
    #region "Core"

    private readonly Form _form;
    private readonly ActionEngine _actionEngine;
    /// <summary>
    /// Shared by every screen and read by _SavePattern to build the pattern.
    /// </summary>
    private WizardState _data = new WizardState();
    public PatternSetupWizard(Form form, ActionEngine actionEngine)
    { 
        _form = form;
        _actionEngine = actionEngine;
    }

    /// <summary>
    /// The pattern found by name in RunSteps, or null. _SavePattern may reuse it or set it to null,
    /// and null there means the built pattern is added to Settings.
    /// </summary>
    private FilePattern _filePattern;
    /// <summary>
    /// Set only from the cache policy screen's result. While it is true, each forward step saves.
    /// </summary>
    private bool _confirmed;

    private static string FilePattern_Name
    {
        get { return StringResolver.ResolveString(-1590895588); }
    }
    
    protected override void RunSteps()
    {
        List<FilePattern> patterns = _actionEngine.Settings.Patterns;
        _filePattern = patterns.Find(fp => (string.Compare(fp.Name, FilePattern_Name, true) == 0));
        _data.SetPatternExists(_filePattern != null);

        int step = 0;
        DialogResult result = DialogResult.Yes;
        while (true)
        {
            switch (step)
            {
                // Each screen edits _data and returns a DialogResult that drives the step counter
                // below.
                case 0:
                { result = _RunTheScreen<LicenseKeyForm, WizardState>(_form, _data); }break;
                case 1:
                { result = _RunTheScreen<ModeSelectForm, WizardState>(_form, _data); }break;
                case 2:
                { result = _RunTheScreen<ChooseActionsPage, WizardState>(_form, _data); }break;
                case 3:
                { result = _RunTheScreen<ChooseWatcherPage, WizardState>(_form, _data); }break;
                // Yes on this screen is what arms saving. A later No followed by a result other
                // than Yes clears it again.
                case 4:
                { result = _RunTheScreen<CachePolicyForm, WizardState>(_form, _data); _SetConfirmed(result == DialogResult.Yes);}break;
                case 5:
                { result = _RunTheScreen<MessageForm, WizardState>(_form, _data); }break;
            }

            if (result != DialogResult.Yes)
            { 
                if (result == DialogResult.No)
                {
                    // Going back mirrors the forward skip below: with watching off, No at step 3
                    // returns to step 1, passing over step 2.
                    if (step == 3 && !_data.GetWatchFolder())
                    { step -= 1; }
                    step -= 1;
                    continue; 
                }
                break;  
            }
            // With watching off, Yes at step 1 moves straight to step 3, skipping the actions
            // page.
            if (step == 1 && !_data.GetWatchFolder())
            {  step += 1; }
            step += 1;

            // Runs after the step has advanced, so the first save follows Yes on step 4.
            if (_IsConfirmed())
            { _SavePattern(); }
        }
    }

    private void _SavePattern()
    {
        FilePattern filePattern;

        if (_data.GetPatternExists())
        {
            // In this mode the old pattern is let go, and a new pattern with the same name is
            // built and added. In the other mode the existing object is emptied and refilled in
            // place, so it is not added a second time.
            if (_data.GetReplacingPattern() == PatternMode.EditExistingPattern)
            { _filePattern = null; }
            else
            {
                _filePattern.Actions.Clear();
                _filePattern.Rules.Clear();
                _filePattern.MatchLevel = MatchLevels.BadPath;
            }
        }
        filePattern = _filePattern ?? new FilePattern();

        filePattern.Name = FilePattern_Name;

        IRuleType ruleType = _actionEngine.RuleTypeManager.GetRuleType(new Guid(RuleType.ExcludeHostFilesDirectory));
        // This exclusion rule is always added, whatever else the wizard chose.
        Rule rule = new Rule
            { 
                RuleType = ruleType,
                BooleanOperator = BooleanOperator.And,
                Predicate = PredicateTypes.NotContains,
                Value = @"\iPhoto Library.data"
            };
        filePattern.Rules.Add(rule);
            
        // Extension and size rules exist only when a folder is watched. Both use the Or operator,
        // and the extension rule has no Value set.
        if (_data.GetWatchFolder())
        {
            ruleType = _actionEngine.RuleTypeManager.GetRuleType(new Guid(RuleType.FileExtensions));
            rule = new Rule
                {
                    RuleType = ruleType,
                    BooleanOperator = BooleanOperator.Or,
                    Predicate = PredicateTypes.Contains
                };
            filePattern.Rules.Add(rule);

            ruleType = _actionEngine.RuleTypeManager.GetRuleType(new Guid(RuleType.FileSize));
            rule = new Rule
                {
                    RuleType = ruleType,
                    BooleanOperator = BooleanOperator.Or,
                    Predicate = PredicateTypes.Greater,
                    Value = "0.040"
                };
            filePattern.Rules.Add(rule);
        }

        // Actions run in the order they are added: an optional resize, then the upload that is
        // always added, then an optional delete.
        if (_data.GetResizeImage() != CacheMode._DontResize)
        {
            IActionType actionType = _actionEngine.RuleTypeManager.GetActionType(new Guid(ActionType.ResizeImage));
            Core.ActionTypes.ImageResize.ImageResizeAction resizeAction =
                new Core.ActionTypes.ImageResize.ImageResizeAction(actionType, true)
                    {
                        Codec = Core.ActionTypes.ImageResize.ImageResizeAction.Codecs.Jpeg
                    };
            // Square uses the value as both width and height in pixels, aspect kept. For example,
            // 800 fits within 800x800. Otherwise Width and Height hold the same percentage.
            if (_data.GetResizeImage() == CacheMode._Square)
            {
                resizeAction.ResizeUnit = Core.ActionTypes.ImageResize.ImageResizeAction.ResizeUnits.Pixels;
                resizeAction.Width = (int)_data.GetResizeValue();
                resizeAction.Height = (int)_data.GetResizeValue();
                resizeAction.MaintainAspectRatio = true;
            }
            else
            {
                resizeAction.ResizeUnit = Core.ActionTypes.ImageResize.ImageResizeAction.ResizeUnits.Percentage;
                resizeAction.Width = (int)_data.GetResizeValue();
                resizeAction.Height = (int)_data.GetResizeValue();
            }
            // The resize is set not to continue to the next action if it fails.
            resizeAction.Quality = 80;
            resizeAction.MoveNewFileToNextAction = true;
            resizeAction.ContinueToNextActionIfFails = false;
            filePattern.Actions.Add(resizeAction);
        }

        {
            IActionType actionType = _actionEngine.RuleTypeManager.GetActionType(new Guid(ActionType.UploadFacebookImage));
            Core.ActionTypes.Facebook.FacebookUploadImageAction fbAction =
                new Core.ActionTypes.Facebook.FacebookUploadImageAction(actionType, true)
                    {
                        ContinueToNextActionIfFails = false,
                        CreateAlbum = true,
                        SkipIfImageExists = true,
                        TargetAlbum = _data.GetTargetAlbum()
                    };
            filePattern.Actions.Add(fbAction);
        }

        // The source is deleted, to the recycle bin, only when the user chose not to keep it and a
        // resize happened. Without a resize the source is never deleted.
        if (!_data.GetKeepSourceFile() && _data.GetResizeImage() != CacheMode._DontResize)
        {
            IActionType actionType = _actionEngine.RuleTypeManager.GetActionType(new Guid(ActionType.Delete));
            Core.ActionTypes.Delete.DeleteAction deleteAction =
                new Core.ActionTypes.Delete.DeleteAction(actionType)
                    {
                        DeleteContainingFolderWhenEmpty = false,
                        Recycle = true,
                        DeleteMode = Core.ActionTypes.Delete.DeleteAction.DeleteModes.DeleteFileMoveToRecycleBin
                    };
            filePattern.Actions.Add(deleteAction);
        }


        if (_filePattern == null)
        { _actionEngine.Settings.Patterns.Add(filePattern); }

        FolderWatcher folderWatcher = null;

        if (_data.GetWatchFolder())
        {
            // Matches an existing Routine-mode watcher on the same path, ignoring case.
            folderWatcher = _actionEngine.Settings.FolderWatchers.Find(fw => 
                string.Compare(fw.Path, _data.GetWatchingFolderPath(), true) == 0 &&
                fw.ScanMode == FolderWatcher.ScanModes.Routine);
            if (folderWatcher == null)
            {
                // A new watcher is created recursive and not scanning on start, and the watching
                // settings are reloaded so that it takes effect.
                FolderWatcher newWatcher = new FolderWatcher(_data.GetWatchingFolderPath(), true)
                    {
                        ScanOnStart = false
                    };
                newWatcher.PatternsId.Add(filePattern.Id);
                _actionEngine.Settings.FolderWatchers.Add(newWatcher);
                _actionEngine.ReloadWatchingSettings(true);
            }   
            else if (folderWatcher.PatternsId != null && folderWatcher.PatternsId.Count > 0)
            {
                // Only a watcher whose pattern list is non-empty gets the pattern id linked, and
                // duplicates are skipped. A watcher with a null or empty list is left unchanged.
                if (!folderWatcher.PatternsId.Contains(filePattern.Id))
                { folderWatcher.PatternsId.Add(filePattern.Id); }
            }
        }

        // Written after both the pattern and the watcher changes, so both are saved together.
        IO.WriteSettings(_actionEngine.Settings, IO.SettingTypes.All, _actionEngine.RuleTypeManager);

        if (_data.GetWatchFolder() && _data.GetWatchFolderNow())
        {
            // This watcher is separate and is never added to Settings. It is recursive only when
            // an existing matching watcher was found and is itself recursive, so a freshly created
            // watcher leaves it non-recursive.
            FolderWatcher watcher = new FolderWatcher(_data.GetWatchingFolderPath(), folderWatcher != null && folderWatcher.Recursive);
            watcher.PatternsId.Add(filePattern.Id);
            _actionEngine.ActiveWatch(watcher);
        }
    }

    private bool _IsConfirmed()
    { return _confirmed; }

    private void _SetConfirmed(bool value)
    { _confirmed = value; }
    
    /// <summary>
    /// Applies the same case-insensitive name test as the lambda in RunSteps.
    /// </summary>
    private static bool _FindFilePattern(FilePattern fp)
    { return (string.Compare(fp.Name, FilePattern_Name, true) == 0); }

    /// <summary>
    /// Applies the same path and scan-mode test as the lambda in _SavePattern.
    /// </summary>
    private bool _FindFolderWatcher(FolderWatcher fw)
    { return (string.Compare(fw.Path, _data.GetWatchingFolderPath(), true) == 0 &&
              fw.ScanMode == FolderWatcher.ScanModes.Routine); }
    #endregion
}
