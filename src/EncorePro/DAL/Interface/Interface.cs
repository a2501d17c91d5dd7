// The patient detail view imports these namespaces; it uses nothing from them.
namespace EncorePro.DAL.Interface
{
}

namespace EncorePro.DAL.Interface.DataContainers
{
}
