/*
 * Adds Resume, which reuses the fragment already shown in a container instead of always replacing
 * it.
 */
using System;

using Android.App;
using Android.Content;
using Android.Views;

namespace GalveVel.Core.UI.Platform
{
    public static class FragmentTransactionExtension
    {
        /// <summary>
        /// A fragment with no FragmentManager has not been added, so it is put in the container. If
        /// the container holds a fragment with the same tag, the fragment is detached and attached
        /// again, which rebuilds its view; otherwise it replaces the current one. The caller must
        /// still commit.
        /// </summary>
        public static FragmentTransaction Resume(this FragmentTransaction transaction, int containerViewId, Fragment fragment, string tag)
        {
            if (fragment.FragmentManager == null)
            {
                transaction.Replace(containerViewId, fragment, tag);
            }
            else
            {
                var fm = fragment.FragmentManager;
                var containedFragment = fm.FindFragmentById(containerViewId);
                if (containedFragment != null && containedFragment.Tag == tag)
                {
                    transaction.Detach(fragment);
                    transaction.Attach(fragment);
                }
                else
                {
                    transaction.Replace(containerViewId, fragment, tag);
                }
            }

            return transaction;
        }
    }
}
