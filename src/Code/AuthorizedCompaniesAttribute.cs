/*
 * Lets MVC actions through only for users who pass the standard authorization checks, are
 * authenticated, and have a non-empty Company value in their profile.
 */
using System.Web;
using System.Web.Mvc;
using System.Web.Profile;

public class AuthorizedCompaniesAttribute : AuthorizeAttribute
{
    protected override bool AuthorizeCore(HttpContextBase httpContext)
    {
        //The original (i.e. supered) authorize attribute is called first
        bool isAuthorized = base.AuthorizeCore(httpContext);

        if (isAuthorized == false)
            return false;

        if (httpContext.User.Identity.IsAuthenticated == false)
            return false;

        var profile = ProfileBase.Create(httpContext.User.Identity.Name);
        // A Company value that is missing or not a string also fails, because the as-cast yields
        // null.
        if (profile["Company"] as string == null || profile["Company"] as string == "")
            return false;
        
        return true;

    }
}
