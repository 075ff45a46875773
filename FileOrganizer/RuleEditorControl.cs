/*
 * Edits a single filter rule in one Windows Forms row: the field to test (a rule type), an
 * operator, a value, an optional unit and the And/Or join to the row above. The constructor fills
 * the field list, lets RefreshEditors build the operator, value and unit editors for the selected
 * field and operator, copies the rule's stored values on top, and then clears the loading flag and
 * validates once. After that, each edit revalidates the row, resizes it to show or hide the error
 * line, and raises the Changed event; the buttons raise the removed, added and moved events for
 * the container to act on. Edits reach the Rule object only when ApplyToRule is called. The shared
 * loading flag keeps the control's own filling from firing Changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Common;
using Interfaces;

/// <summary>
/// Raised with the row and a rule. The remove button passes this row's own rule, and the add button
/// passes a newly created Rule.
/// </summary>
public delegate void RuleChangedHandler(RuleEditorControl sender, Rule rule);

/// <summary>
/// Carries only the row. The move handlers decide where the row goes next.
/// </summary>
public delegate void EditorActionHandler(RuleEditorControl sender);

/// <summary>
/// One editor row that is bound to a single Rule. The constructor fills the editors from the rule,
/// and ApplyToRule writes them back. Change notifications are held back while the control fills
/// itself.
/// </summary>
public sealed class RuleEditorControl : UserControl
{
    /// <summary>
    /// The same object is read by LoadFromRule and updated in place by ApplyToRule, so GetRule
    /// shows the user's edits only after ApplyToRule has run.
    /// </summary>
    private Rule rule;
    private readonly PatternEditor patternEditor;
    /// <summary>
    /// Set only through SetFirstRow. Until a container calls it, the field is false and ApplyToRule
    /// stores And or Or from the combo box.
    /// </summary>
    private Boolean isFirstRow;
    /// <summary>
    /// Starts true, so the selection events fired while the constructor fills the editors skip
    /// OnChanged, and ValidateAndShowError returns at once. fieldNameComboBox_SelectedIndexChanged
    /// also sets it for a short time.
    /// </summary>
    private bool loading = true;
    private TypeManager typeManager;
    /// <summary>
    /// Backing delegates for the Add and Remove pairs below. The click and change handlers invoke
    /// them directly.
    /// </summary>
    private EventHandler changed;
    private RuleChangedHandler ruleRemoved;
    private RuleChangedHandler ruleAdded;
    private EditorActionHandler ruleMovedUp;
    private EditorActionHandler ruleMovedDown;
    private IContainer components;
    private ComboBox predicateComboBox;
    private ComboBox specificationComboBox;
    private TextBox specificationTextBox;
    private DateTimePicker specificationDateTimePicker;
    private ComboBox booleanOperatorComboBox;
    private Label noteLabel;
    private GroupBox marginGroupBox;
    private ToolTip toolTip;
    private NumericUpDown specificationNumericUpDown;
    private GroupBox marginBorderGroupBox;
    private HoverImageBox removeRowButton;
    private ComboBox fieldNameComboBox;
    private HoverImageBox addRowButton;
    private ComboBox unitComboBox;
    private HoverImageBox moveUpButton;
    private HoverImageBox moveDownButton;
    private Label infoLabel;
    private PictureBox infoPictureBox;

    public RuleEditorControl(Rule rule, PatternEditor patternEditor, TypeManager typeManager)
    {
        // Runs first, because it creates every child control and wires their event handlers. Every
        // later step sets selections that fire those handlers while loading is still true.
        this.InitializeComponent();
        this.rule = rule;
        this.patternEditor = patternEditor;
        this.typeManager = typeManager;
        // The rule is also kept in Tag, so a container holding only the control can still reach
        // its rule.
        this.Tag = rule;
        // Order matters here. The field list has to be filled and a field selected before
        // RefreshEditors runs, because every editor reads the selected field and operator. Only
        // then can LoadFromRule overwrite those defaults.
        this.LoadRuleTypes();
        this.RefreshEditors();
        this.LoadFromRule();
        // The flag is cleared before the first validation, because ValidateAndShowError does
        // nothing while loading.
        this.loading = false;
        this.ValidateAndShowError();
    }

    /// <summary>
    /// Retries until no other thread has replaced the delegate between the read and the swap, so
    /// concurrent subscribes and unsubscribes never drop a handler. The other Add and Remove pairs
    /// below work the same way.
    /// </summary>
    public void RemoveChanged(EventHandler handler)
    {
        EventHandler current = this.changed;
        EventHandler previous;
        do
        {
            previous = current;
            EventHandler value = (EventHandler)Delegate.Remove(previous, handler);
            // CompareExchange writes value only if the field still holds previous, and it returns
            // whatever the field held. If another thread changed the field in between, current is
            // that newer delegate, and the next pass combines with it instead.
            current = Interlocked.CompareExchange<EventHandler>(ref this.changed, value, previous);
        }
        while (current != previous);
    }

    public void AddChanged(EventHandler handler)
    {
        EventHandler current = this.changed;
        EventHandler previous;
        do
        {
            previous = current;
            EventHandler value = (EventHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<EventHandler>(ref this.changed, value, previous);
        }
        while (current != previous);
    }

    public void RemoveRuleRemoved(RuleChangedHandler handler)
    {
        RuleChangedHandler current = this.ruleRemoved;
        RuleChangedHandler previous;
        do
        {
            previous = current;
            RuleChangedHandler value = (RuleChangedHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<RuleChangedHandler>(ref this.ruleRemoved, value, previous);
        }
        while (current != previous);
    }

    public void AddRuleRemoved(RuleChangedHandler handler)
    {
        RuleChangedHandler current = this.ruleRemoved;
        RuleChangedHandler previous;
        do
        {
            previous = current;
            RuleChangedHandler value = (RuleChangedHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<RuleChangedHandler>(ref this.ruleRemoved, value, previous);
        }
        while (current != previous);
    }

    public void RemoveRuleAdded(RuleChangedHandler handler)
    {
        RuleChangedHandler current = this.ruleAdded;
        RuleChangedHandler previous;
        do
        {
            previous = current;
            RuleChangedHandler value = (RuleChangedHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<RuleChangedHandler>(ref this.ruleAdded, value, previous);
        }
        while (current != previous);
    }

    public void AddRuleAdded(RuleChangedHandler handler)
    {
        RuleChangedHandler current = this.ruleAdded;
        RuleChangedHandler previous;
        do
        {
            previous = current;
            RuleChangedHandler value = (RuleChangedHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<RuleChangedHandler>(ref this.ruleAdded, value, previous);
        }
        while (current != previous);
    }

    public void RemoveRuleMovedUp(EditorActionHandler handler)
    {
        EditorActionHandler current = this.ruleMovedUp;
        EditorActionHandler previous;
        do
        {
            previous = current;
            EditorActionHandler value = (EditorActionHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<EditorActionHandler>(ref this.ruleMovedUp, value, previous);
        }
        while (current != previous);
    }

    public void AddRuleMovedUp(EditorActionHandler handler)
    {
        EditorActionHandler current = this.ruleMovedUp;
        EditorActionHandler previous;
        do
        {
            previous = current;
            EditorActionHandler value = (EditorActionHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<EditorActionHandler>(ref this.ruleMovedUp, value, previous);
        }
        while (current != previous);
    }

    public void RemoveRuleMovedDown(EditorActionHandler handler)
    {
        EditorActionHandler current = this.ruleMovedDown;
        EditorActionHandler previous;
        do
        {
            previous = current;
            EditorActionHandler value = (EditorActionHandler)Delegate.Remove(previous, handler);
            current = Interlocked.CompareExchange<EditorActionHandler>(ref this.ruleMovedDown, value, previous);
        }
        while (current != previous);
    }

    public void AddRuleMovedDown(EditorActionHandler handler)
    {
        EditorActionHandler current = this.ruleMovedDown;
        EditorActionHandler previous;
        do
        {
            previous = current;
            EditorActionHandler value = (EditorActionHandler)Delegate.Combine(previous, handler);
            current = Interlocked.CompareExchange<EditorActionHandler>(ref this.ruleMovedDown, value, previous);
        }
        while (current != previous);
    }

    /// <summary>
    /// Sends the row as sender with empty arguments, and only when at least one handler is
    /// subscribed.
    /// </summary>
    private void OnChanged()
    {
        if (this.changed == null)
        {
            return;
        }
        this.changed(this, EventArgs.Empty);
    }

    /// <summary>
    /// The type manager must return at least one rule type. Setting SelectedIndex to 0 on an empty
    /// list throws.
    /// </summary>
    private void LoadRuleTypes()
    {
        this.fieldNameComboBox.Items.Clear();
        foreach (IRuleType ruleType in this.typeManager.GetRuleTypes())
        {
            this.fieldNameComboBox.Items.Add(ruleType);
        }
        // With DisplayMember set to Name, the list shows each type's Name while SelectedItem stays
        // the IRuleType object that the other methods cast.
        this.fieldNameComboBox.DisplayMember = "Name";
        // Moving from no selection to index 0 fires fieldNameComboBox_SelectedIndexChanged. Its
        // RefreshEditors call runs under the loading flag, and the constructor then calls
        // RefreshEditors again.
        this.fieldNameComboBox.SelectedIndex = 0;
    }

    /// <summary>
    /// Operators load first. The value editor, the possible values and the units are all looked up
    /// by predicateComboBox.Text, so they depend on the selected operator.
    /// </summary>
    private void RefreshEditors()
    {
        this.LoadOperators();
        this.UpdateValueEditorVisibility();
        this.LoadPossibleValues();
        this.LoadUnits();
    }

    private void UpdateValueEditorVisibility()
    {
        // At most one of the four value editors ends up visible. A Boolean value type matches none
        // of them, so such a row shows no value editor.
        IRuleType ruleType = (IRuleType)this.fieldNameComboBox.SelectedItem;
        ValueTypes valueType = ruleType.GetValueType(this.predicateComboBox.Text);
        this.specificationDateTimePicker.Visible = (valueType == ValueTypes.DateTime);
        this.specificationTextBox.Visible = (valueType == ValueTypes.String);
        this.specificationComboBox.Visible = (valueType == ValueTypes.Enum);
        this.specificationNumericUpDown.Visible = (valueType == ValueTypes.Numerical);
    }

    private void LoadOperators()
    {
        this.predicateComboBox.Items.Clear();
        // The operators depend only on the selected field. Setting the index below fires
        // predicateComboBox_SelectedIndexChanged, which already refreshes visibility, values and
        // units, and RefreshEditors then repeats those steps.
        foreach (string predicate in ((IRuleType)this.fieldNameComboBox.SelectedItem).Operators)
        {
            this.predicateComboBox.Items.Add(predicate);
        }
        // Every rule type needs at least one operator, or this throws.
        this.predicateComboBox.SelectedIndex = 0;
    }

    private void LoadPossibleValues()
    {
        IRuleType ruleType = (IRuleType)this.fieldNameComboBox.SelectedItem;
        // The list depends on both the field and the operator. For a type that offers two values,
        // the box is refilled with both and the first is selected.
        ICollection<string> possibleValues = ruleType.GetPossibleValues(this.predicateComboBox.Text);
        // When there are no possible values, the previous items are left in place rather than
        // cleared.
        if (possibleValues == null || possibleValues.Count == 0)
        {
            return;
        }
        this.specificationComboBox.Items.Clear();
        foreach (string possibleValue in possibleValues)
        {
            this.specificationComboBox.Items.Add(possibleValue);
        }
        // Selecting index 0 fires specificationComboBox_SelectedIndexChanged, which revalidates
        // and raises Changed unless loading.
        this.specificationComboBox.SelectedIndex = 0;
    }

    private void LoadUnits()
    {
        IRuleType ruleType = (IRuleType)this.fieldNameComboBox.SelectedItem;
        // Like the values, the units are looked up by operator, so changing the operator can hide
        // or refill the unit box.
        ICollection<string> units = ruleType.GetUnits(this.predicateComboBox.Text);
        ValueTypes valueType = ruleType.GetValueType(this.predicateComboBox.Text);
        // Units are hidden for Boolean and DateTime values even when the type lists some. A hidden
        // unit box holds no unit, so ApplyToRule stores an empty Unit.
        if (units == null || units.Count == 0 || valueType == ValueTypes.Boolean || valueType == ValueTypes.DateTime)
        {
            this.unitComboBox.Items.Clear();
            this.unitComboBox.Visible = false;
            return;
        }
        this.unitComboBox.Items.Clear();
        foreach (string unit in units)
        {
            this.unitComboBox.Items.Add(unit);
        }
        this.unitComboBox.SelectedIndex = 0;
        this.unitComboBox.Visible = true;
    }

    private void LoadFromRule()
    {
        // A rule without a type is a new row. It keeps the first field and "And", and the editors
        // stay as RefreshEditors set them.
        if (this.rule.RuleType == null)
        {
            this.fieldNameComboBox.SelectedIndex = 0;
            this.booleanOperatorComboBox.SelectedIndex = 0;
            return;
        }
        // Choosing the field fires fieldNameComboBox_SelectedIndexChanged when the index actually
        // changes. That handler reloads the operators, values and units for the rule's field
        // before the operator and value below are set. If the rule's field is already the first
        // item, the editors already match it.
        this.fieldNameComboBox.SelectedItem = this.rule.RuleType;
        // Index 0 is "And" and index 1 is "Or", matching the item order in InitializeComponent.
        // Any other operator shows as "And".
        this.booleanOperatorComboBox.SelectedIndex = ((this.rule.BooleanOperator == BooleanOperator.Or) ? 1 : 0);
        if (string.IsNullOrEmpty(this.rule.Predicate))
        {
            this.predicateComboBox.SelectedIndex = 0;
        }
        else
        {
            // Selecting the stored operator fires predicateComboBox_SelectedIndexChanged, which
            // reloads the possible values and units for it. The value and unit restored below
            // therefore land in lists that match the operator.
            this.predicateComboBox.SelectedItem = this.rule.Predicate;
        }
        switch (this.rule.RuleType.GetValueType(this.rule.Predicate))
        {
        case ValueTypes.String:
            this.specificationTextBox.Text = this.rule.Value;
            break;
        case ValueTypes.DateTime:
            // DateTimePicker accepts only values between its MinDate and MaxDate, so the stored
            // date has to fall in that range.
            this.specificationDateTimePicker.Value = this.rule.DateTimeValue;
            break;
        case ValueTypes.Enum:
            if (string.IsNullOrEmpty(this.rule.Value))
            {
                this.specificationComboBox.SelectedIndex = 0;
            }
            else
            {
                // Selection is by item equality with the stored text. Index 0 was already chosen
                // by LoadPossibleValues.
                this.specificationComboBox.SelectedItem = this.rule.Value;
            }
            break;
        case ValueTypes.Numerical:
            // NumericUpDown throws when the value lies outside its Minimum to Maximum range. The
            // Minimum is left at the control's default of 0, so a negative stored value fails
            // here.
            this.specificationNumericUpDown.Value = (decimal)this.rule.NumericValue;
            break;
        }
        // The unit is restored only when LoadUnits has shown the unit box for this field and
        // operator.
        if (!this.unitComboBox.Visible)
        {
            return;
        }
        if (string.IsNullOrEmpty(this.rule.Unit))
        {
            this.unitComboBox.SelectedIndex = 0;
            return;
        }
        // Like the value, the unit is matched by text against the list LoadUnits built for this
        // operator.
        this.unitComboBox.SelectedItem = this.rule.Unit;
    }

    /// <summary>
    /// The first row has no predecessor to join, so its And/Or box is hidden and the note is shown
    /// in its place. The margin marker appears only before an "Or" row.
    /// </summary>
    public void SetFirstRow(bool isFirstRow)
    {
        this.isFirstRow = isFirstRow;
        this.booleanOperatorComboBox.Visible = !isFirstRow;
        this.noteLabel.Visible = isFirstRow;
        // Reads the join combo box as it stands at this call. For example, a non-first row loaded
        // with Or (index 1) shows the marker. Later changes through the combo box update the
        // marker in booleanOperatorComboBox_SelectedIndexChanged.
        this.marginGroupBox.Visible = (!isFirstRow && this.booleanOperatorComboBox.SelectedIndex == 1);
    }

    /// <summary>
    /// Guards the null operator before the cast and ToString below. The caller receives the key
    /// "NoOperatorSelected" as the reason.
    /// </summary>
    public bool TryValidate(out string invalidInfo)
    {
        if (this.predicateComboBox.SelectedItem == null)
        {
            invalidInfo = "NoOperatorSelected";
            return false;
        }
        // The result and the reason come entirely from the rule type's IsValid. It receives the
        // operator text, the value text from GetValueText and the pattern editor's match level.
        // Unlike ValidateAndShowError, nothing on screen changes.
        return ((IRuleType)this.fieldNameComboBox.SelectedItem).IsValid(Convert.ToString(this.predicateComboBox.SelectedItem), this.GetValueText(), this.patternEditor.GetMatchLevel(), out invalidInfo);
    }

    /// <summary>
    /// Returns the live object that the constructor received, not a copy made by this control.
    /// </summary>
    public Rule GetRule()
    {
        return this.rule;
    }

    /// <summary>
    /// Copies the row into the rule. It expects an operator to be selected, which TryValidate
    /// checks, and for Enum values it also expects a selected item.
    /// </summary>
    public void ApplyToRule()
    {
        // The first row is always stored with BooleanOperator.None, whatever the hidden combo box
        // holds.
        if (this.isFirstRow)
        {
            this.rule.BooleanOperator = BooleanOperator.None;
        }
        else
        {
            this.rule.BooleanOperator = ((this.booleanOperatorComboBox.SelectedIndex == 0) ? BooleanOperator.And : BooleanOperator.Or);
        }
        this.rule.RuleType = (IRuleType)this.fieldNameComboBox.SelectedItem;
        // The value text is taken from the editor that matches the currently selected field and
        // operator, so it has to be read while those selections are current.
        this.rule.Value = this.GetValueText();
        this.rule.Predicate = this.predicateComboBox.SelectedItem.ToString();
        // LoadUnits selects index 0 whenever it fills the box, whether or not the row is on screen.
        this.rule.Unit = ((this.unitComboBox.SelectedItem != null) ? this.unitComboBox.SelectedItem.ToString() : string.Empty);
    }

    /// <summary>
    /// Boolean and any other unlisted value type give an empty string. DateTime values are
    /// formatted with the current culture.
    /// </summary>
    private string GetValueText()
    {
        // The editor is chosen by value type, not by which editor is visible. Numerical values are
        // also turned into text with the current culture.
        ValueTypes valueType = ((IRuleType)this.fieldNameComboBox.SelectedItem).GetValueType(this.predicateComboBox.Text);
        switch (valueType)
        {
        case ValueTypes.String:
            return this.specificationTextBox.Text;
        case ValueTypes.DateTime:
            return this.specificationDateTimePicker.Value.ToString();
        case ValueTypes.Enum:
            return this.specificationComboBox.SelectedItem.ToString();
        case ValueTypes.Numerical:
            return this.specificationNumericUpDown.Value.ToString();
        default:
            return string.Empty;
        }
    }

    private void booleanOperatorComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Only the margin marker and Changed are updated. The join operator is not passed to
        // IsValid, so no revalidation is needed.
        this.marginGroupBox.Visible = (this.booleanOperatorComboBox.SelectedIndex == 1);
        if (!this.loading)
        {
            this.OnChanged();
        }
    }

    /// <summary>
    /// Nothing is checked while the control is filling itself, because the editors may hold
    /// half-loaded values.
    /// </summary>
    public void ValidateAndShowError()
    {
        if (this.loading)
        {
            return;
        }
        string invalidInfo;
        // Runs the same check as TryValidate but reads the operator with ToString, so an operator
        // must already be selected. The reason text is stored in the label even when the row is
        // valid, where it stays hidden.
        bool isValid = ((IRuleType)this.fieldNameComboBox.SelectedItem).IsValid(this.predicateComboBox.SelectedItem.ToString(), this.GetValueText(), this.patternEditor.GetMatchLevel(), out invalidInfo);
        this.infoPictureBox.Visible = !isValid;
        this.infoLabel.Visible = !isValid;
        this.infoLabel.Text = invalidInfo;
        if (isValid)
        {
            this.toolTip.RemoveAll();
            // The row grows by the height of the error icon to make room for the message line.
            // With MinimumSize.Height 35 and a 16-pixel icon, the row is 35 high when valid and 51
            // when not.
            this.Height = this.MinimumSize.Height;
            return;
        }
        this.toolTip.SetToolTip(this.infoPictureBox, invalidInfo);
        // The same reason also becomes the tool tip of the error icon.
        this.Height = this.MinimumSize.Height + this.infoPictureBox.Height;
    }

    private void specificationTextBox_TextChanged(object sender, EventArgs e)
    {
        // Validation runs on every keystroke, so the error line updates while the user types.
        this.ValidateAndShowError();
        if (!this.loading)
        {
            this.OnChanged();
        }
    }

    /// <summary>
    /// The possible values are reloaded for the new operator; a chosen value it still offers stays
    /// chosen.
    /// </summary>
    private void predicateComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.UpdateValueEditorVisibility();
        // The current choice is captured before LoadPossibleValues refills the list. For example,
        // if the old and new operator both offer the same item, that item stays selected.
        // Otherwise the first item chosen by LoadPossibleValues remains.
        object value = this.specificationComboBox.SelectedItem;
        this.LoadPossibleValues();
        if (value != null && this.specificationComboBox.Items.Contains(value))
        {
            this.specificationComboBox.SelectedItem = value;
        }
        // Units are not preserved: whenever the new operator has units, the first one is selected
        // again.
        this.LoadUnits();
        this.ValidateAndShowError();
        if (!this.loading)
        {
            this.OnChanged();
        }
    }

    private void specificationDateTimePicker_ValueChanged(object sender, EventArgs e)
    {
        this.ValidateAndShowError();
        if (!this.loading)
        {
            this.OnChanged();
        }
    }

    private void specificationNumericUpDown_ValueChanged(object sender, EventArgs e)
    {
        this.ValidateAndShowError();
        if (!this.loading)
        {
            this.OnChanged();
        }
    }

    private void specificationComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.ValidateAndShowError();
        if (!this.loading)
        {
            this.OnChanged();
        }
    }

    private void marginBorderGroupBox_Paint(object sender, PaintEventArgs e)
    {
        // Draws a dashed maroon border around the rectangle being painted.
        ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, Color.Maroon, ButtonBorderStyle.Dashed);
    }

    private void removeRowButton_Click(object sender, EventArgs e)
    {
        if (this.ruleRemoved != null)
        {
            // Passes this row's own rule so that the handler can find and remove it.
            this.ruleRemoved(this, this.rule);
        }
    }

    /// <summary>
    /// The change is reported before the editors reload. The loading flag then suppresses the
    /// cascade of operator and value events that RefreshEditors sets off, and the row is validated
    /// once afterwards.
    /// </summary>
    private void fieldNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!this.loading)
        {
            this.OnChanged();
        }
        // The previous flag is restored rather than set to false. When this handler runs inside
        // the constructor's LoadRuleTypes, loading therefore stays true, and the constructor's
        // filling stays silent.
        bool wasLoading = this.loading;
        this.loading = true;
        this.RefreshEditors();
        this.loading = wasLoading;
        this.ValidateAndShowError();
    }

    private void addRowButton_Click(object sender, EventArgs e)
    {
        if (this.ruleAdded != null)
        {
            // The handler receives a new, empty Rule. Where the new row goes and how it is built
            // are decided by the handler.
            this.ruleAdded(this, new Rule());
        }
    }

    private void moveDownButton_Click(object sender, EventArgs e)
    {
        if (this.ruleMovedDown != null)
        {
            // Only the row is reported. Swapping rows and calling SetFirstRow again afterwards are
            // left to the handler.
            this.ruleMovedDown(this);
        }
    }

    private void moveUpButton_Click(object sender, EventArgs e)
    {
        if (this.ruleMovedUp != null)
        {
            this.ruleMovedUp(this);
        }
    }

    /// <summary>
    /// components holds the tool tip, so it is released together with the control.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the child controls, places them, and wires the event handlers that the rest of the
    /// class relies on. The value editors, unit box, note, margin marker and error line all start
    /// hidden, and the constructor and handlers decide later which of them appear. The 35-pixel
    /// MinimumSize height is the valid row height that ValidateAndShowError uses. The tool tips are
    /// created in components, so Dispose releases them.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        var componentResourceManager = new ComponentResourceManager(typeof(RuleEditorControl));
        this.predicateComboBox = new ComboBox();
        this.specificationComboBox = new ComboBox();
        this.specificationTextBox = new TextBox();
        this.specificationDateTimePicker = new DateTimePicker();
        this.booleanOperatorComboBox = new ComboBox();
        this.noteLabel = new Label();
        this.marginGroupBox = new GroupBox();
        this.toolTip = new ToolTip(this.components);
        this.moveUpButton = new HoverImageBox();
        this.moveDownButton = new HoverImageBox();
        this.addRowButton = new HoverImageBox();
        this.removeRowButton = new HoverImageBox();
        this.specificationNumericUpDown = new NumericUpDown();
        this.marginBorderGroupBox = new GroupBox();
        this.fieldNameComboBox = new ComboBox();
        this.unitComboBox = new ComboBox();
        this.infoLabel = new Label();
        this.infoPictureBox = new PictureBox();
        ((ISupportInitialize)this.moveUpButton).BeginInit();
        ((ISupportInitialize)this.moveDownButton).BeginInit();
        ((ISupportInitialize)this.addRowButton).BeginInit();
        ((ISupportInitialize)this.removeRowButton).BeginInit();
        ((ISupportInitialize)this.specificationNumericUpDown).BeginInit();
        ((ISupportInitialize)this.infoPictureBox).BeginInit();
        this.SuspendLayout();
        this.predicateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.predicateComboBox.FormattingEnabled = true;
        this.predicateComboBox.Location = new Point(210, 8);
        this.predicateComboBox.Name = "comboBox_predicate";
        this.predicateComboBox.Size = new Size(113, 21);
        this.predicateComboBox.TabIndex = 5;
        this.predicateComboBox.SelectedIndexChanged += this.predicateComboBox_SelectedIndexChanged;
        this.specificationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.specificationComboBox.FormattingEnabled = true;
        this.specificationComboBox.Location = new Point(331, 8);
        this.specificationComboBox.Name = "comboBox_specification";
        this.specificationComboBox.Size = new Size(174, 21);
        this.specificationComboBox.TabIndex = 8;
        this.specificationComboBox.Visible = false;
        this.specificationComboBox.SelectedIndexChanged += this.specificationComboBox_SelectedIndexChanged;
        this.specificationTextBox.Location = new Point(331, 8);
        this.specificationTextBox.Name = "textBox_specification";
        this.specificationTextBox.Size = new Size(174, 20);
        this.specificationTextBox.TabIndex = 9;
        this.specificationTextBox.Visible = false;
        this.specificationTextBox.TextChanged += this.specificationTextBox_TextChanged;
        this.specificationDateTimePicker.Location = new Point(327, 9);
        this.specificationDateTimePicker.Name = "dateTimePicker_specification";
        this.specificationDateTimePicker.Size = new Size(182, 20);
        this.specificationDateTimePicker.TabIndex = 7;
        this.specificationDateTimePicker.Visible = false;
        this.specificationDateTimePicker.ValueChanged += this.specificationDateTimePicker_ValueChanged;
        this.booleanOperatorComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.booleanOperatorComboBox.FormattingEnabled = true;
        this.booleanOperatorComboBox.Items.AddRange(new object[]
		{
			"And",
			"Or"
		});
        this.booleanOperatorComboBox.Location = new Point(7, 8);
        this.booleanOperatorComboBox.Name = "comboBox_booleanOperator";
        this.booleanOperatorComboBox.Size = new Size(58, 21);
        this.booleanOperatorComboBox.TabIndex = 3;
        this.booleanOperatorComboBox.SelectedIndexChanged += this.booleanOperatorComboBox_SelectedIndexChanged;
        this.noteLabel.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 177);
        this.noteLabel.Location = new Point(3, 11);
        this.noteLabel.Name = "label_note";
        this.noteLabel.Size = new Size(83, 18);
        this.noteLabel.TabIndex = 2;
        this.noteLabel.Text = "Notice";
        this.noteLabel.Visible = false;
        this.marginGroupBox.BackColor = SystemColors.Control;
        this.marginGroupBox.Location = new Point(4, -4);
        this.marginGroupBox.Name = "groupBox_Margin";
        this.marginGroupBox.Size = new Size(645, 10);
        this.marginGroupBox.TabIndex = 1;
        this.marginGroupBox.TabStop = false;
        this.marginGroupBox.Visible = false;
        this.moveUpButton.SetHoverImage(AppResources.MoveUpHoverImage());
        this.moveUpButton.BackgroundImage = (componentResourceManager.GetObject("pictureBox1.BackgroundImage") as Image);
        this.moveUpButton.BackgroundImageLayout = ImageLayout.Stretch;
        this.moveUpButton.Cursor = Cursors.Hand;
        this.moveUpButton.Location = new Point(580, 8);
        this.moveUpButton.Name = "pictureBoxUp";
        this.moveUpButton.Size = new Size(13, 19);
        this.moveUpButton.SizeMode = PictureBoxSizeMode.StretchImage;
        this.moveUpButton.SetPopupText(null);
        this.moveUpButton.SetPopupEnabled(true);
        this.moveUpButton.SetRelativeOffset(false);
        this.moveUpButton.SetPopupOffset(new Point(0, 0));
        this.moveUpButton.SetPopupSize(new Size(0, 0));
        this.moveUpButton.TabIndex = 19;
        this.moveUpButton.TabStop = false;
        this.toolTip.SetToolTip(this.moveUpButton, "Move up");
        this.moveUpButton.Click += this.moveUpButton_Click;
        this.moveDownButton.SetHoverImage(AppResources.MoveDownHoverImage());
        this.moveDownButton.BackgroundImage = (componentResourceManager.GetObject("pictureBox2.BackgroundImage") as Image);
        this.moveDownButton.BackgroundImageLayout = ImageLayout.Stretch;
        this.moveDownButton.Cursor = Cursors.Hand;
        this.moveDownButton.Location = new Point(593, 8);
        this.moveDownButton.Name = "pictureBoxDown";
        this.moveDownButton.Size = new Size(13, 19);
        this.moveDownButton.SizeMode = PictureBoxSizeMode.StretchImage;
        this.moveDownButton.SetPopupText(null);
        this.moveDownButton.SetPopupEnabled(true);
        this.moveDownButton.SetRelativeOffset(false);
        this.moveDownButton.SetPopupOffset(new Point(0, 0));
        this.moveDownButton.SetPopupSize(new Size(0, 0));
        this.moveDownButton.TabIndex = 18;
        this.moveDownButton.TabStop = false;
        this.toolTip.SetToolTip(this.moveDownButton, "Move down");
        this.moveDownButton.Click += this.moveDownButton_Click;
        this.addRowButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.addRowButton.SetHoverImage(AppResources.AddRowHoverImage());
        this.addRowButton.BackgroundImage = AppResources.AddRowImage();
        this.addRowButton.BackgroundImageLayout = ImageLayout.Stretch;
        this.addRowButton.Cursor = Cursors.Hand;
        this.addRowButton.Location = new Point(632, 10);
        this.addRowButton.Name = "pb_addRow";
        this.addRowButton.Size = new Size(16, 16);
        this.addRowButton.SizeMode = PictureBoxSizeMode.StretchImage;
        this.addRowButton.SetPopupText(null);
        this.addRowButton.SetPopupEnabled(true);
        this.addRowButton.SetRelativeOffset(false);
        this.addRowButton.SetPopupOffset(new Point(0, 0));
        this.addRowButton.SetPopupSize(new Size(0, 0));
        this.addRowButton.TabIndex = 12;
        this.addRowButton.TabStop = false;
        this.toolTip.SetToolTip(this.addRowButton, "Add new row under");
        this.addRowButton.Click += this.addRowButton_Click;
        this.removeRowButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.removeRowButton.SetHoverImage(AppResources.RemoveRowHoverImage());
        this.removeRowButton.BackgroundImage = AppResources.RemoveRowImage();
        this.removeRowButton.BackgroundImageLayout = ImageLayout.Stretch;
        this.removeRowButton.Cursor = Cursors.Hand;
        this.removeRowButton.Location = new Point(614, 10);
        this.removeRowButton.Name = "pb_removeRow";
        this.removeRowButton.Size = new Size(16, 16);
        this.removeRowButton.SizeMode = PictureBoxSizeMode.StretchImage;
        this.removeRowButton.SetPopupText(null);
        this.removeRowButton.SetPopupEnabled(true);
        this.removeRowButton.SetRelativeOffset(false);
        this.removeRowButton.SetPopupOffset(new Point(0, 0));
        this.removeRowButton.SetPopupSize(new Size(0, 0));
        this.removeRowButton.TabIndex = 10;
        this.removeRowButton.TabStop = false;
        this.toolTip.SetToolTip(this.removeRowButton, "Delete this row");
        this.removeRowButton.Click += this.removeRowButton_Click;
        this.specificationNumericUpDown.Location = new Point(329, 9);
        this.specificationNumericUpDown.Maximum = new decimal(new int[] { 1410065407, 2, 0, 0 });
        this.specificationNumericUpDown.Name = "numericUpDown_specification";
        this.specificationNumericUpDown.Size = new Size(174, 20);
        this.specificationNumericUpDown.TabIndex = 6;
        this.specificationNumericUpDown.Visible = false;
        this.specificationNumericUpDown.ValueChanged += this.specificationNumericUpDown_ValueChanged;
        this.marginBorderGroupBox.BackColor = SystemColors.Control;
        this.marginBorderGroupBox.Location = new Point(6, -5);
        this.marginBorderGroupBox.Name = "groupBox_Margin";
        this.marginBorderGroupBox.Size = new Size(646, 11);
        this.marginBorderGroupBox.TabIndex = 0;
        this.marginBorderGroupBox.TabStop = false;
        this.marginBorderGroupBox.Visible = false;
        this.marginBorderGroupBox.Paint += this.marginBorderGroupBox_Paint;
        this.fieldNameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.fieldNameComboBox.FormattingEnabled = true;
        this.fieldNameComboBox.Location = new Point(86, 8);
        this.fieldNameComboBox.Name = "comboBox_fieldName";
        this.fieldNameComboBox.Size = new Size(121, 21);
        this.fieldNameComboBox.TabIndex = 4;
        this.fieldNameComboBox.SelectedIndexChanged += this.fieldNameComboBox_SelectedIndexChanged;
        this.unitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.unitComboBox.FormattingEnabled = true;
        this.unitComboBox.Items.AddRange(new object[]
		{
			"And",
			"Or"
		});
        this.unitComboBox.Location = new Point(511, 8);
        this.unitComboBox.Name = "comboBox_Unit";
        this.unitComboBox.Size = new Size(58, 21);
        this.unitComboBox.TabIndex = 10;
        this.unitComboBox.Visible = false;
        this.infoLabel.AutoSize = true;
        this.infoLabel.ForeColor = Color.Red;
        this.infoLabel.Location = new Point(106, 34);
        this.infoLabel.Name = "label_info";
        this.infoLabel.Size = new Size(29, 13);
        this.infoLabel.TabIndex = 22;
        this.infoLabel.Text = "label";
        this.infoLabel.Visible = false;
        this.infoPictureBox.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
        this.infoPictureBox.BackgroundImageLayout = ImageLayout.Center;
        this.infoPictureBox.Image = AppResources.InfoImage();
        this.infoPictureBox.Location = new Point(87, 32);
        this.infoPictureBox.Margin = new Padding(0);
        this.infoPictureBox.Name = "pictureBox_info";
        this.infoPictureBox.Size = new Size(16, 16);
        this.infoPictureBox.SizeMode = PictureBoxSizeMode.CenterImage;
        this.infoPictureBox.TabIndex = 21;
        this.infoPictureBox.TabStop = false;
        this.infoPictureBox.Visible = false;
        this.AllowDrop = true;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.infoLabel);
        this.Controls.Add(this.infoPictureBox);
        this.Controls.Add(this.moveUpButton);
        this.Controls.Add(this.marginBorderGroupBox);
        this.Controls.Add(this.moveDownButton);
        this.Controls.Add(this.marginGroupBox);
        this.Controls.Add(this.addRowButton);
        this.Controls.Add(this.fieldNameComboBox);
        this.Controls.Add(this.removeRowButton);
        this.Controls.Add(this.unitComboBox);
        this.Controls.Add(this.booleanOperatorComboBox);
        this.Controls.Add(this.specificationNumericUpDown);
        this.Controls.Add(this.specificationDateTimePicker);
        this.Controls.Add(this.specificationTextBox);
        this.Controls.Add(this.specificationComboBox);
        this.Controls.Add(this.predicateComboBox);
        this.Controls.Add(this.noteLabel);
        this.MinimumSize = new Size(0, 35);
        this.Name = "AlterWindowRuleRow";
        this.Size = new Size(652, 52);
        ((ISupportInitialize)this.moveUpButton).EndInit();
        ((ISupportInitialize)this.moveDownButton).EndInit();
        ((ISupportInitialize)this.addRowButton).EndInit();
        ((ISupportInitialize)this.removeRowButton).EndInit();
        ((ISupportInitialize)this.specificationNumericUpDown).EndInit();
        ((ISupportInitialize)this.infoPictureBox).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
