/*
 * Contract for a command that runs against a shared QContext.
 */
namespace WELNORA.Models
{
    public interface IExpression
    {
        void Execute(QContext context);
    }
}
