using System.Drawing;

namespace Obtedex.EncoreBasic.InfrastructureViewInterface
{
    /// <summary>A view with an info line.</summary>
    public interface IBaseView
    {
        string InfoText { get; set; }
        Color InfoForeColor { get; set; }
        Color InfoBackColor { get; set; }
    }
}
