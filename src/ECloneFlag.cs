namespace Radio
{
    /// <summary>
    /// Which way FrmClone copies the image: from the radio or to it.
    /// </summary>
    public enum ECloneFlag
    {
        Read,
        Write
    }
}
