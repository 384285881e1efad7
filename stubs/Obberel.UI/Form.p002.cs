// Stand-in for Obberel.UI's Form (added for 002's admin screen): whether the window shows in the task bar.
namespace Obberel.UI
{
    public partial class Form
    {
        public void SetShowInTaskBar(bool mostrar) => ShowInTaskbar = mostrar;
    }
}
