/*
 * Gives superusers pages to list, create, edit and delete three configuration tables held in
 * ConfigContext: license type groups, licensee filters (access groups with inclusion and exclusion
 * filter strings) and modules. Each action opens its own context, so no state is shared between
 * requests. GET actions load a record by id for the form. POST actions write the record back and
 * redirect to the matching list page. Any exception in a POST is swallowed and the form is shown
 * again. Editing a filter syncs its child lists through FindDeltaArrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Data.Entity;
using LicensingPortal.Models;
using PagedList;

namespace LicensingPortal.Controllers
{
    /// <summary>
    /// Every action in the controller needs the signed-in user to hold the Superuser role.
    /// </summary>
    [Authorize(Roles = "Superuser")]
    public class ConfigController : Controller
    {
        #region Type Groups

        public ActionResult Index()
        {
            return View();
        }

        public ActionResult TypeGroups()
        {
            ConfigContext dbc = new ConfigContext();
            return View(dbc.LicenseTypeGroups);
        }

        public ActionResult CreateTypeGroup()
        {
            return View();
        }

        [HttpPost]
        public ActionResult CreateTypeGroup(LicenseTypeGroup model)
        {
            // A blank filter falls back to the group name, so a group named Server with no filter
            // is saved with filter Server.
            if (string.IsNullOrEmpty(model.Filter))
                model.Filter = model.Name;
            try
            {
                ConfigContext dbc = new ConfigContext();
                {
                    dbc.LicenseTypeGroups.Add(model);
                    dbc.SaveChanges();
                }
                return RedirectToAction("TypeGroups");
            }
            catch
            {
                // Any failure, such as a database error on save, shows the create form again
                // instead of redirecting.
                return View();
            }
        }

        public ActionResult EditTypeGroup(int id)
        {
            ConfigContext dbc = new ConfigContext();
            LicenseTypeGroup model = dbc.LicenseTypeGroups.Find(id);
            return View(model);
        }

        [HttpPost]
        public ActionResult EditTypeGroup(int id, LicenseTypeGroup model)
        {
            // Unlike create, editing does not default the filter to the name: an empty filter is
            // rejected with a form-level error and nothing is saved.
            if (string.IsNullOrEmpty(model.Filter))
            {
                ModelState.AddModelError("", "A group filter must be specified.");
                return View();
            }
            try
            {
                ConfigContext dbc = new ConfigContext();
                // The record is found by the posted model's ID, and a missing record throws into
                // the catch. Only Name and Filter are copied onto the tracked entity, so other
                // stored fields keep their values.
                var original = dbc.LicenseTypeGroups.Find(model.ID);
                original.Name = model.Name;
                original.Filter = model.Filter;
                dbc.SaveChanges();
                return RedirectToAction("TypeGroups");
            }
            catch
            {
                return View();
            }
        }

        public ActionResult DeleteTypeGroup(int id)
        {
            ConfigContext dbc = new ConfigContext();
            LicenseTypeGroup model = dbc.LicenseTypeGroups.Find(id);
            return View(model);
        }

        [HttpPost]
        public ActionResult DeleteTypeGroup(int id, LicenseTypeGroup model)
        {
            try
            {
                ConfigContext dbc = new ConfigContext();
                LicenseTypeGroup original = dbc.LicenseTypeGroups.Find(id);
                // Deleting an id that no longer exists does nothing but still redirects to the
                // list.
                if (original != null)
                {
                    dbc.LicenseTypeGroups.Remove(original);

                    dbc.SaveChanges();
                }
                return RedirectToAction("TypeGroups");
            }
            catch
            {
                return View();
            }
        }

        #endregion

        #region Licensee Filters

        public ActionResult Filters()
        {
            ConfigContext dbc = new ConfigContext();
            return View(dbc.LicenseAccessGroups);
        }

        public ActionResult CreateFilter()
        {
            return View();
        }

        [HttpPost]
        public ActionResult CreateFilter(LicenseAccessGroup model)
        {
            ConfigContext dbc = new ConfigContext();
            // These lists are null when the form binds no inclusion or exclusion rows. Empty lists
            // are put in so the saved group starts with no children.
            if (model.Exclusions == null) model.Exclusions = new List<AccessGroupExclusion>();
            if (model.Inclusions == null) model.Inclusions = new List<AccessGroupInclusion>();

            try
            {
                dbc.LicenseAccessGroups.Add(model);
                dbc.SaveChanges();
                return RedirectToAction("Filters");
            }
            catch
            {
                return View();
            }
        }

        public ActionResult EditFilter(int id)
        {
            ConfigContext dbc = new ConfigContext();
            LicenseAccessGroup model = dbc.LicenseAccessGroups.Find(id);
            return View(model);
        }

        [HttpPost]
        public ActionResult EditFilter(int id, LicenseAccessGroup model)
        {
            ConfigContext dbc = new ConfigContext();
            if (model.Exclusions == null) model.Exclusions = new List<AccessGroupExclusion>();
            if (model.Inclusions == null) model.Inclusions = new List<AccessGroupInclusion>();

            try
            {
                // The child lists are loaded with the group so their stored filters can be
                // compared with the posted ones. An unknown id gives null, which throws on the
                // next line and is handled by the catch.
                var original = (from g in dbc.LicenseAccessGroups
                          .Include(g => g.Exclusions)
                          .Include(g => g.Inclusions)
                                where g.ID == id
                                select g).SingleOrDefault();

                original.Name = model.Name;
                IEnumerable<string> addedExclusions = null, removedExclusions = null;
                // Children are matched by filter text, not by row id, so a posted row whose text
                // is unchanged keeps its stored row.
                FindDeltaArrays(original.Exclusions.Select(e => e.Filter), 
                                model.Exclusions.Select(e => e.Filter), 
                                ref addedExclusions, ref removedExclusions);
                IEnumerable<string> addedInclusions = null, removedInclusions = null;
                FindDeltaArrays(original.Inclusions.Select(i => i.Filter),
                                model.Inclusions.Select(i => i.Filter),
                                ref addedInclusions, ref removedInclusions);

                // ToList takes a snapshot because the loop removes from the collection it reads.
                // Marking each entry Deleted makes SaveChanges delete the row rather than only
                // detach it from the group. Every stored child whose text is in the removed set
                // goes, including duplicates.
                foreach (var e in original.Exclusions.Where(e => removedExclusions.Contains(e.Filter)).ToList())
                {
                    original.Exclusions.Remove(e);
                    dbc.Entry(e).State = EntityState.Deleted;
                }
                foreach (var i in original.Inclusions.Where(i => removedInclusions.Contains(i.Filter)).ToList())
                {
                    original.Inclusions.Remove(i);
                    dbc.Entry(i).State = EntityState.Deleted;
                }
                // New children are added after the removals with only Filter set. Adding them to
                // the group's collection links them to the group.
                foreach (string e in addedExclusions)
                {
                    original.Exclusions.Add(new AccessGroupExclusion() { Filter = e });
                }
                foreach (string i in addedInclusions)
                {
                    original.Inclusions.Add(new AccessGroupInclusion() { Filter = i });
                }
                dbc.SaveChanges();
                return RedirectToAction("Filters");
            }
            catch
            {
                // On failure the form is rebuilt from the stored group, so the user's unsaved
                // edits are not shown.
                return View(dbc.LicenseAccessGroups.Find(model.ID));
            }
        }

        /// <summary>
        /// Computes set differences by string. Added holds values in updated but not in original,
        /// and removed holds values in original but not in updated. For original {a, b} and updated
        /// {b, c}, removedSet starts as {a, b} and loses b, and addedSet starts as {b, c} and loses
        /// b. That gives added {c} and removed {a}. Duplicates collapse, and comparison uses the
        /// default string comparer, which is ordinal and case-sensitive.
        /// </summary>
        private static void FindDeltaArrays(IEnumerable<string> original, IEnumerable<string> updated, ref IEnumerable<string> added, ref IEnumerable<string> removed)
        {
            HashSet<string> removedSet = new HashSet<string>(original);
            HashSet<string> addedSet = new HashSet<string>(updated);
            foreach (string s in updated)
            {
                removedSet.Remove(s);
            }
            foreach (string s in original)
            {
                addedSet.Remove(s);
            }
            added = addedSet;
            removed = removedSet;
        }

        public ActionResult DeleteFilter(int id)
        {
            ConfigContext dbc = new ConfigContext();
            LicenseAccessGroup model = dbc.LicenseAccessGroups.Find(id);
            return View(model);
        }

        [HttpPost]
        public ActionResult DeleteFilter(int id, LicenseAccessGroup model)
        {
            try
            {
                ConfigContext dbc = new ConfigContext();
                LicenseAccessGroup original = dbc.LicenseAccessGroups.Find(id);
                if (original != null)
                {
                    dbc.LicenseAccessGroups.Remove(original);

                    dbc.SaveChanges();
                }
                return RedirectToAction("Filters");
            }
            catch
            {
                return View();
            }
        }

        #endregion

        #region Modules

        public ActionResult Modules()
        {
            ConfigContext dbc = new ConfigContext();
            return View(dbc.Modules);
        }

        public ActionResult CreateModule()
        {
            return View();
        }

        [HttpPost]
        public ActionResult CreateModule(Module model)
        {
            try
            {
                ConfigContext dbc = new ConfigContext();
                {
                    dbc.Modules.Add(model);
                    dbc.SaveChanges();
                }
                return RedirectToAction("Modules");
            }
            catch
            {
                return View();
            }
        }

        public ActionResult EditModule(int id)
        {
            ConfigContext dbc = new ConfigContext();
            Module model = dbc.Modules.Find(id);
            return View(model);
        }

        [HttpPost]
        public ActionResult EditModule(int id, Module model)
        {
            try
            {
                ConfigContext dbc = new ConfigContext();
                // Only the name and the three limit flags are copied onto the stored module. Any
                // other posted property is ignored.
                var original = dbc.Modules.Find(model.ID);
                original.Name = model.Name;
                original.CanLimitAccounts = model.CanLimitAccounts;
                original.CanLimitAgents = model.CanLimitAgents;
                original.CanLimitPlatformAgents = model.CanLimitPlatformAgents;
                dbc.SaveChanges();
                return RedirectToAction("Modules");
            }
            catch
            {
                return View();
            }
        }

        public ActionResult DeleteModule(int id)
        {
            ConfigContext dbc = new ConfigContext();
            Module model = dbc.Modules.Find(id);
            return View(model);
        }

        [HttpPost]
        public ActionResult DeleteModule(int id, Module model)
        {
            try
            {
                ConfigContext dbc = new ConfigContext();
                Module original = dbc.Modules.Find(id);
                if (original != null)
                {
                    dbc.Modules.Remove(original);

                    dbc.SaveChanges();
                }
                return RedirectToAction("Modules");
            }
            catch
            {
                return View();
            }
        }

        #endregion
    }
}
