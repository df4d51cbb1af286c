/// <summary>
/// Lists the job kinds, with backsu as the zero default and dancegasu last.
/// </summary>
public enum JobKind
{
    backsu,
    chwijunseng, gosisengg,officeworker,girlstudent,
    mom,daddy,police,land,model,taekwondo,boxing,alba,takbae,reporter,principal,
    sing,dancegasu

}
