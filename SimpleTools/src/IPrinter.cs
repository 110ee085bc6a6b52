/*
 * Contract: GetPrinter builds a printer from data; Print optionally previews.
 */
namespace SimpleTools
{
    public interface IPrinter
    {
        IPrinter GetPrinter(object data);

        void Print();
        void Print(bool Preview);
    }
}
