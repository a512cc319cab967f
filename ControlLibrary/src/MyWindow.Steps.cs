namespace ControlLibrary
{
    /// <summary>
    /// The screen-specific steps of MyWindow, which each screen's subclass supplies.
    /// </summary>
    public abstract partial class MyWindow<T>
    {
        /// <summary>
        /// The captions of the screen; every text of MyWindowText must be filled.
        /// </summary>
        protected abstract MyWindowText SetMyWindowText();

        /// <summary>
        /// Loads the records into objekti; runs on the worker thread and throws on failure.
        /// </summary>
        protected abstract void MyLoad01();

        /// <summary>
        /// Shows objekt in the editors.
        /// </summary>
        protected abstract void SetTexts();

        /// <summary>
        /// Copies the editors into objekt01.
        /// </summary>
        protected abstract void SaveObjekt01();

        /// <summary>
        /// Appends "field, " to text for each required field that is empty.
        /// </summary>
        protected abstract void Validation01(ref string text);

        /// <summary>
        /// Inserts objekt01; runs on the worker thread.
        /// </summary>
        protected abstract bool Add01(ref string error);

        /// <summary>
        /// Saves the changes of objekt01; runs on the worker thread.
        /// </summary>
        protected abstract bool Update01(ref string error);

        /// <summary>
        /// Inserts the pasted copy mObjekt.
        /// </summary>
        protected abstract bool Paste01(ref string error);

        /// <summary>
        /// Adjusts the pasted copy before it is inserted.
        /// </summary>
        protected abstract void ChangeMObjekt();

        /// <summary>
        /// Deletes objekt.
        /// </summary>
        protected abstract bool Izbrisi01(ref string error);

        /// <summary>
        /// The question asked before a delete.
        /// </summary>
        protected abstract string GetTextIzbrisi();
    }
}
