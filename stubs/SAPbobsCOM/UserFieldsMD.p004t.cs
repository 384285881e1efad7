// Stand-in for the DI API's UDFLinkedSystemObjectTypesEnum (SAPbobsCOM): the SAP object a user field links to. The
// add-on casts the object's code to it, so it names no member.
namespace SAPbobsCOM
{
    public enum UDFLinkedSystemObjectTypesEnum { }
}
