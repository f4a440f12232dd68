namespace PRINETOR.CrmSolutionManager.Legacy.ApplicationObjects
{
    /// <summary>
    /// Marks the files that are published to CRM when they are saved.
    /// </summary>
    public interface IPublishOnSave
    {
    }
}
