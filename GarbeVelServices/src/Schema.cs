namespace GarbeVelServices
{
    /// <summary>
    /// The XML namespace of the service objects: the root of every (de)serialized object document.
    /// </summary>
    public class Schema
    {
        public const string TargetNamespace = "http://velvatix.braronor.com/GarbeVelObjects.xsd";
    }
}
