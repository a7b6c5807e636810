/*
 * Base for builders that turn one stored activity record into an ActivityResponse. It holds the
 * activity, the bulk loaders the caller has already filled, a logger, and movie and user reducers
 * taken from the Unity container. Subclasses implement CreateActivityResponse and use the helpers
 * here to validate input and to pick the loader for each entity kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Containers;
using Common.Core.Activities.Models;
using Common.Datas.CollectionFactories.Activities;
using NLog;
using Unity;

namespace Common.Core.Activities
{
    public abstract class ActivityResponseBuilder : IActivityResponseBuilder
    {
        // Constants.............
        // fields .............
        protected readonly ActivityData ActivityData;
        protected readonly ICollection<IActivitiesBulkLoader> ActivitiesBulkLoaders;
        protected readonly ILogger Logger;
        protected readonly IMovieDataReducer MovieDataReducer;
        protected readonly IUserDataReducer UserDataReducer;

        // data members........
        // Constructors........

        private ActivityResponseBuilder()
        {
            // The private constructor runs first through : this(), so both reducers are resolved
            // from the container before the protected constructor stores its arguments.
            MovieDataReducer = UnityContainerCommon.GetContainer().Resolve<IMovieDataReducer>();
            UserDataReducer = UnityContainerCommon.GetContainer().Resolve<IUserDataReducer>();
        }

        protected ActivityResponseBuilder(ILogger logger, ActivityData activity, ICollection<IActivitiesBulkLoader> loaders)
            : this()
        {
            Logger = logger;
            ActivityData = activity;
            ActivitiesBulkLoaders = loaders;
        }

        // properties..........
        // methods.............
        public abstract ActivityResponse CreateActivityResponse();

        protected void CheckArgumentNullException()
        {
            // Only the activity and the loader collection are checked. Subclasses call this first
            // so that later loader lookups never touch a null collection.
            if (ActivityData == null) throw new ArgumentNullException(nameof(ActivityData));
            if (ActivitiesBulkLoaders == null) throw new ArgumentNullException(nameof(ActivitiesBulkLoaders));
        }

        protected IActivitiesBulkLoader GetMovieLoader()
        {
            // SingleOrDefault throws InvalidOperationException if two loaders report Movie,
            // whereas GetUserLoader simply takes the first User loader. An absent loader of either
            // kind throws ArgumentNullException.
            var loader = ActivitiesBulkLoaders.SingleOrDefault(a => a.Type == ActivityEntityType.Movie);
            if (loader == null) throw new ArgumentNullException($@"The {ActivityEntityType.Movie}'s bulk  must be provided.");
            return loader;
        }

        protected IActivitiesBulkLoader GetUserLoader()
        {
            var loader = ActivitiesBulkLoaders.FirstOrDefault(a => a.Type == ActivityEntityType.User);
            if (loader == null) throw new ArgumentNullException($@"The {ActivityEntityType.User}'s bulk  must be provided.");
            return loader;
        }
    }
}
