namespace LorraTec.Modules.WebService.ReceiveObjects
{
    /// <summary>
    /// Статус полученого объекта.
    /// </summary>
    public enum ReceivedObjectStatus { Success, Error }
}
