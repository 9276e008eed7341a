namespace tTunes
{
    /// <summary>
    /// What a child form calls on the main window when it is done with it.
    /// </summary>
    public interface IMainInterface
    {
        void Alive();
        void reSync(bool resync);
    }
}
